// Stand-in for the Sample Assets' CrossPlatformInput: a button reads as down once after the host sets it down.
using System.Collections.Generic;

public static class CrossPlatformInput
{
    private static HashSet<string> pressed = new HashSet<string>();

    public static void SetButtonDown(string name)
    {
        pressed.Add(name);
    }

    public static bool GetButtonDown(string name)
    {
        return pressed.Remove(name);
    }
}
