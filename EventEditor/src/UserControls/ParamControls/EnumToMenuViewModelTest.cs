/*
 * Parameterless subclass that builds the enum picker over EnumToMenuTestEnum from a parameter
 * named "TestCommand" set to Param1.
 */
using EventEditor.Core.Models.Parameters;

namespace EventEditor.UserControls.ParamControls
{
    public class EnumToMenuViewModelTest : EnumToMenuViewModel<EnumToMenuTestEnum>
    {
        public EnumToMenuViewModelTest()
            : base(new EnumParameter<EnumToMenuTestEnum>("TestCommand", EnumToMenuTestEnum.Param1), "Test")
        {

        }
        
    }
}
