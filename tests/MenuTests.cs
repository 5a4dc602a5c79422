using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PresentationShowsNewVersionThenLoadsMainMenu()
    {
        Play.Boot("PANTALLA_PRESENTACION");
        Assert.Contains("label \"NEW VERSION\"", Play.Do("wait 1", "show"));
        Play.Do("wait 2.1");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
    }
}
