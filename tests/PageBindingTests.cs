using System;
using ChessMobile.Host;
using Windows.Storage;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Imaging;
using Xunit;

/// <summary>What the page's x:Bind getters and tooltips give once the page has loaded.</summary>
[Collection("app")]
public class PageBindingTests
{
    public PageBindingTests(StartedApp app)
    {
    }

    [Fact]
    public void AnIconShowsItsInstalledPictureAndATooltipItsLabel()
    {
        var button = (Button)Program.Find("BtnUndo");
        var icon = Assert.IsType<BitmapImage>(Assert.IsType<Image>(button.Content).Source);
        // This lookup fails when the picture is not in the installed package.
        Assert.NotNull(StorageFile.GetFileFromApplicationUriAsync(icon.UriSource).AsTask().Result);
        var tip = Assert.IsType<ToolTip>(ToolTipService.GetToolTip(button));
        Assert.False(string.IsNullOrEmpty(tip.Content as string));
    }
}
