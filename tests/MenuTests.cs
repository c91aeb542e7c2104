using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuNavigationAndEscapeReturnToTheMainMenu()
    {
        Scene.Fresh();
        MM_Animation menu = Scene.Menu();
        EngineHost.Frame();
        Assert.True(menu.MainMenu.gameObject.activeSelf);

        menu.MenuToSetting();
        Assert.True(menu.Setting.gameObject.activeSelf);
        Assert.False(menu.MainMenu.gameObject.activeSelf);
        menu.Fire.SetActive(false);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Setting.gameObject.activeSelf);
        Assert.True(menu.Fire.activeSelf);

        menu.MenuToShop();
        PlayerPrefs.SetInt("TotalDoller", 70);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Shop.gameObject.activeSelf);
        Assert.Equal("70", menu.GetComponent<MM_manager>().TxtDoller.text);
    }
}
