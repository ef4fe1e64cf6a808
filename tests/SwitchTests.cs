using Xunit;

public class SwitchTests
{
    [Fact]
    public void AutoTurnOffSwitchTurnsItselfOffAfterItsTime()
    {
        string output = Scene.Run(@"
            object Button
            add Button Switch
            set Button.Switch.autoTurnOff true
            set Button.Switch.autoTurnOffTime 0.5
            set Button.Switch.isOn true
            run 0.3
            print Button.Switch.isOn
            run 0.4
            print Button.Switch.isOn");
        Assert.Equal("Button.Switch.isOn = true\nButton.Switch.isOn = false\n", output);
    }
}
