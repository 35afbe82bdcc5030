/*
 * Parameterless subclass that passes a fixed NumberParameter named "TestCommand" to the base
 * constructor with the label "Test".
 */
using EventEditor.Core.Models.Parameters;

namespace EventEditor.UserControls.ParamControls
{
    public class DecimalToMenuViewModelTest : DecimalToMenuViewModel
    {
        public DecimalToMenuViewModelTest()
            : base(new NumberParameter("TestCommand",-100.0m,100.0m,0,0.2m,1), "Test")
        {

        }
        
    }
}
