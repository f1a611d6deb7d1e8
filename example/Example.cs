// The start: plays Unity's part, building the car and running its frames; each line typed presses that button.
using System;
using System.Reflection;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Builds the car with a GUITexture and a SwitchLight. Each public field SwitchLight itself
    /// declares gets a new object named after the field. The frame time is fixed at 1/60 s, then
    /// Start runs. Each such field type needs a parameterless constructor and must derive from
    /// UnityEngine.Object, or the cast throws.
    /// </summary>
    public static SwitchLight Scene(GameObject car)
    {
        car.AddComponent<GUITexture>();
        SwitchLight switchLight = car.AddComponent<SwitchLight>();
        foreach (FieldInfo field in typeof(SwitchLight).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            UnityEngine.Object value = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
            value.name = field.Name;
            field.SetValue(switchLight, value);
        }
        Time.deltaTime = 1.0f / 60;
        car.SendMessage("Start");
        return switchLight;
    }

    public static void Press(GameObject car, string button)
    {
        CrossPlatformInput.SetButtonDown(button);
        // The stub clears a press on its first read; at 1/60 s these 15 Update calls cover 0.25 s.
        for (int frame = 0; frame < 15; frame++)
            car.SendMessage("Update");
    }

    static void Main()
    {
        GameObject car = new GameObject();
        SwitchLight switchLight = Scene(car);
        string button;
        while ((button = Console.ReadLine()) != null)
        {
            Press(car, button);
            // The texture can still be null before any press, which prints an empty name.
            Console.WriteLine("button: " + car.GetComponent<GUITexture>().texture?.name + ", lightStatus: " + SwitchLight.lightStatus);
            // Without flags, GetFields lists public instance and static fields; only those holding
            // a Light are printed.
            foreach (FieldInfo field in typeof(SwitchLight).GetFields())
                if (field.GetValue(switchLight) is Light light)
                    Console.WriteLine($"  {light.name}: intensity {light.intensity:0.00}, flare {light.flare?.name}, range {light.range}");
        }
    }
}
