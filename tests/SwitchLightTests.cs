/*
 * xUnit tests drive SwitchLight through Example.Scene and Example.Press and check two things. Each
 * SwitchLight press steps lightStatus 1, 2, 0 with matching button textures, while another button
 * changes nothing. After each press's 15 frames, the lights' intensities, flares and ranges match
 * that mode.
 */
using UnityEngine;
using Xunit;

public class SwitchLightTests
{
    private GameObject car = new GameObject();
    private SwitchLight switchLight;

    public SwitchLightTests()
    {
        // lightStatus is static, and xUnit builds a new instance per test, so a mode left by an
        // earlier test would carry over without this reset before Scene.
        SwitchLight.lightStatus = 0;
        switchLight = Example.Scene(car);
    }

    [Fact]
    public void ButtonCyclesModesAndTextures()
    {
        GUITexture button = car.GetComponent<GUITexture>();
        Example.Press(car, "Horn");
        Assert.Equal(0, SwitchLight.lightStatus);
        Assert.Null(button.texture);
        // The tuples pair each expected status with the texture field it should show, in press
        // order.
        foreach ((int status, Texture texture) in new[] { (1, switchLight.lightOn), (2, switchLight.lightHighOn), (0, switchLight.lightOff) })
        {
            Example.Press(car, "SwitchLight");
            Assert.Equal(status, SwitchLight.lightStatus);
            Assert.Same(texture, button.texture);
        }
    }

    [Fact]
    public void LightsFadeToEachMode()
    {
        Example.Press(car, "SwitchLight");
        Assert.InRange(switchLight.BLlight.intensity, 2.0f, 2.17f);
        Assert.InRange(switchLight.FRlight.intensity, 1.0f, 1.09f);
        Assert.Same(switchLight.sun, switchLight.FLlight.flare);
        Assert.Equal(100, switchLight.FRlight.range);

        Example.Press(car, "SwitchLight");
        Assert.InRange(switchLight.light4.intensity, 0.5f, 0.55f);
        Assert.Same(switchLight.bigSun, switchLight.FRlight.flare);
        Assert.Equal(200, switchLight.FLlight.range);

        Example.Press(car, "SwitchLight");
        // The lower bound lets an intensity end slightly below zero after fading to off.
        foreach (Light light in new[] { switchLight.BLlight, switchLight.BRlight, switchLight.FLlight, switchLight.FRlight,
                                        switchLight.light1, switchLight.light2, switchLight.light3, switchLight.light4 })
            Assert.InRange(light.intensity, -0.17f, 0.0f);
    }
}
