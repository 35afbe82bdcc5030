namespace EventEditor.Core.Models.Parameters
{
    /// <summary>Marks a "$$" metadata line of an event file.</summary>
    public interface IMetadataParameter : IParameter
    {
    }
}
