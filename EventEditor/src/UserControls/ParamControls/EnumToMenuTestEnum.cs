/*
 * Declares three test values, each tagged with an Alias attribute holding one string.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.UserControls.ParamControls
{
    /// <summary>
    /// 確認用
    /// </summary>
    public enum EnumToMenuTestEnum
    {
        [Alias(new string[] { "P - 1" })]
        Param1,

        [Alias(new string[] { "P - 2" })]
        Param2,

        [Alias(new string[] { "P - 3" })]
        Param3
    }
}
