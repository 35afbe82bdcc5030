namespace EventEditor.Core.Models.Parameters
{
    /// <summary>Marks a parameter that the Event Check search can look for.</summary>
    public interface ISearchTargetParameter : IParameter
    {
    }
}
