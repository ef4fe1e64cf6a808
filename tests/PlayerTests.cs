/*
 * Builds a sliding door with two switches from a scene script, and checks the door's open flag and
 * left-panel position as the switches are turned on and off. It asserts on the full printed
 * output.
 */
using Xunit;

public class PlayerTests
{
    [Fact]
    public void DoorOpensWhenAllItsSwitchesAreOnAndClosesWhenOneTurnsOff()
    {
        string output = Scene.Run(@"
            object Door
            object Left parent=Door
            object Right parent=Door
            add Door SlidingDoor
            set Door.SlidingDoor.doorLeft @Left
            set Door.SlidingDoor.doorRight @Right
            set Door.SlidingDoor.doorLeftPosition_Opened -1,0,0
            object A
            add A Switch
            set A.Switch.door @Door
            object B
            add B Switch
            set B.Switch.door @Door
            set A.Switch.isOn true
            run 0.5
            print Door.SlidingDoor.isOpened
            set B.Switch.isOn true
            run 0.5
            print Door.SlidingDoor.isOpened
            print Left.Transform.localPosition
            set A.Switch.isOn false
            run 0.5
            print Door.SlidingDoor.isOpened
            print Left.Transform.localPosition");
        // Each print writes NAME = value. Half a second after the second switch turns on, the left
        // panel is at doorLeftPosition_Opened (-1,0,0), and half a second after one switch turns
        // off it is back at 0,0,0.
        Assert.Equal(
            "Door.SlidingDoor.isOpened = false\n" +
            "Door.SlidingDoor.isOpened = true\nLeft.Transform.localPosition = -1,0,0\n" +
            "Door.SlidingDoor.isOpened = false\nLeft.Transform.localPosition = 0,0,0\n", output);
    }
}
