namespace Pages {
    internal sealed partial class BindingPage : Windows.UI.Xaml.Controls.Page {
        private void SetImageSlot01(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot01.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot02() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot02.Instance;
        }
        
        private void SetMenuItemSlot02(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot02.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot03() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot03.Instance;
        }
        
        private void SetImageSlot03(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot03.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot04() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot04.Instance;
        }
        
        private void SetMenuItemSlot04(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot04.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot05() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot05.Instance;
        }
        
        private void SetImageSlot05(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot05.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot06() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot06.Instance;
        }
        
        private void SetMenuItemSlot06(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot06.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot07() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot07.Instance;
        }
        
        private void SetImageSlot07(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot07.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot08() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot08.Instance;
        }
        
        private void SetMenuItemSlot08(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot08.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot09() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot09.Instance;
        }
        
        private void SetImageSlot09(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot09.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot10() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot10.Instance;
        }
        
        private void SetMenuItemSlot10(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot10.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot11() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot11.Instance;
        }
        
        private void SetImageSlot11(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot11.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot12() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot12.Instance;
        }
        
        private void SetMenuItemSlot12(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot12.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot13() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot13.Instance;
        }
        
        private void SetImageSlot13(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot13.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot14() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot14.Instance;
        }
        
        private void SetMenuItemSlot14(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot14.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot15() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot15.Instance;
        }
        
        private void SetImageSlot15(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot15.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot16() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot16.Instance;
        }
        
        private void SetMenuItemSlot16(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot16.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot17() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot17.Instance;
        }
        
        private void SetImageSlot17(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot17.Instance = value;
        }
        
        private IxreVik.WpfControls.MyToggleMenuFlyoutItem GetToggleMenuItemSlot18() {
            return (IxreVik.WpfControls.MyToggleMenuFlyoutItem)global::ToggleMenuItemSlot18.Instance;
        }
        
        private void SetToggleMenuItemSlot18(IxreVik.WpfControls.MyToggleMenuFlyoutItem value) {
            global::ToggleMenuItemSlot18.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot19() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot19.Instance;
        }
        
        private void SetImageSlot19(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot19.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot20() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot20.Instance;
        }
        
        private void SetMenuItemSlot20(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot20.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot21() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot21.Instance;
        }
        
        private void SetMenuItemSlot21(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot21.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot22() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot22.Instance;
        }
        
        private void SetMenuItemSlot22(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot22.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot23() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot23.Instance;
        }
        
        private void SetMenuItemSlot23(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot23.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot24() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot24.Instance;
        }
        
        private void SetMenuItemSlot24(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot24.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot25() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot25.Instance;
        }
        
        private void SetMenuItemSlot25(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot25.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot26() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot26.Instance;
        }
        
        private void SetMenuItemSlot26(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot26.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot27() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot27.Instance;
        }
        
        private void SetSubMenuItemSlot27(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot27.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot28() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot28.Instance;
        }
        
        private void SetMenuItemSlot28(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot28.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot29() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot29.Instance;
        }
        
        private void SetMenuItemSlot29(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot29.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot30() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot30.Instance;
        }
        
        private void SetMenuItemSlot30(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot30.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot31() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot31.Instance;
        }
        
        private void SetMenuItemSlot31(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot31.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot32() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot32.Instance;
        }
        
        private void SetSubMenuItemSlot32(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot32.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot33() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot33.Instance;
        }
        
        private void SetMenuItemSlot33(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot33.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot34() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot34.Instance;
        }
        
        private void SetMenuItemSlot34(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot34.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutItem GetMenuItemSlot35() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutItem)global::MenuItemSlot35.Instance;
        }
        
        private void SetMenuItemSlot35(Windows.UI.Xaml.Controls.MenuFlyoutItem value) {
            global::MenuItemSlot35.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot36() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot36.Instance;
        }
        
        private void SetSubMenuItemSlot36(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot36.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot37() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot37.Instance;
        }
        
        private void SetSubMenuItemSlot37(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot37.Instance = value;
        }
        
        private IxreVik.WpfControls.MyToggleMenuFlyoutItem GetToggleMenuItemSlot38() {
            return (IxreVik.WpfControls.MyToggleMenuFlyoutItem)global::ToggleMenuItemSlot38.Instance;
        }
        
        private void SetToggleMenuItemSlot38(IxreVik.WpfControls.MyToggleMenuFlyoutItem value) {
            global::ToggleMenuItemSlot38.Instance = value;
        }
        
        private IxreVik.WpfControls.MyToggleMenuFlyoutItem GetToggleMenuItemSlot39() {
            return (IxreVik.WpfControls.MyToggleMenuFlyoutItem)global::ToggleMenuItemSlot39.Instance;
        }
        
        private void SetToggleMenuItemSlot39(IxreVik.WpfControls.MyToggleMenuFlyoutItem value) {
            global::ToggleMenuItemSlot39.Instance = value;
        }
        
        private IxreVik.WpfControls.MyToggleMenuFlyoutItem GetToggleMenuItemSlot40() {
            return (IxreVik.WpfControls.MyToggleMenuFlyoutItem)global::ToggleMenuItemSlot40.Instance;
        }
        
        private void SetToggleMenuItemSlot40(IxreVik.WpfControls.MyToggleMenuFlyoutItem value) {
            global::ToggleMenuItemSlot40.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot41() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot41.Instance;
        }
        
        private void SetSubMenuItemSlot41(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot41.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot42() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot42.Instance;
        }
        
        private void SetSubMenuItemSlot42(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot42.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot43() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot43.Instance;
        }
        
        private void SetSubMenuItemSlot43(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot43.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetSubMenuItemSlot44() {
            return (Windows.UI.Xaml.Controls.MenuFlyoutSubItem)global::SubMenuItemSlot44.Instance;
        }
        
        private void SetSubMenuItemSlot44(Windows.UI.Xaml.Controls.MenuFlyoutSubItem value) {
            global::SubMenuItemSlot44.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.MenuBarItem GetMenuBarItemSlot45() {
            return (Windows.UI.Xaml.Controls.MenuBarItem)global::MenuBarItemSlot45.Instance;
        }
        
        private void SetMenuBarItemSlot45(Windows.UI.Xaml.Controls.MenuBarItem value) {
            global::MenuBarItemSlot45.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot46() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot46.Instance;
        }
        
        private void SetImageSlot46(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot46.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot47() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot47.Instance;
        }
        
        private void SetButtonSlot47(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot47.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot48() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot48.Instance;
        }
        
        private void SetImageSlot48(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot48.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot49() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot49.Instance;
        }
        
        private void SetToggleButtonSlot49(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot49.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot50() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot50.Instance;
        }
        
        private void SetImageSlot50(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot50.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot51() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot51.Instance;
        }
        
        private void SetToggleButtonSlot51(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot51.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot52() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot52.Instance;
        }
        
        private void SetImageSlot52(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot52.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot53() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot53.Instance;
        }
        
        private void SetToggleButtonSlot53(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot53.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot54() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot54.Instance;
        }
        
        private void SetImageSlot54(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot54.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot55() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot55.Instance;
        }
        
        private void SetToggleButtonSlot55(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot55.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot56() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot56.Instance;
        }
        
        private void SetImageSlot56(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot56.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot57() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot57.Instance;
        }
        
        private void SetButtonSlot57(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot57.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot58() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot58.Instance;
        }
        
        private void SetImageSlot58(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot58.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot59() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot59.Instance;
        }
        
        private void SetButtonSlot59(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot59.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot60() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot60.Instance;
        }
        
        private void SetImageSlot60(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot60.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot61() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot61.Instance;
        }
        
        private void SetButtonSlot61(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot61.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot62() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot62.Instance;
        }
        
        private void SetImageSlot62(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot62.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot63() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot63.Instance;
        }
        
        private void SetButtonSlot63(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot63.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot64() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot64.Instance;
        }
        
        private void SetImageSlot64(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot64.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot65() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot65.Instance;
        }
        
        private void SetToggleButtonSlot65(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot65.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Image GetImageSlot66() {
            return (Windows.UI.Xaml.Controls.Image)global::ImageSlot66.Instance;
        }
        
        private void SetImageSlot66(Windows.UI.Xaml.Controls.Image value) {
            global::ImageSlot66.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Primitives.ToggleButton GetToggleButtonSlot67() {
            return (Windows.UI.Xaml.Controls.Primitives.ToggleButton)global::ToggleButtonSlot67.Instance;
        }
        
        private void SetToggleButtonSlot67(Windows.UI.Xaml.Controls.Primitives.ToggleButton value) {
            global::ToggleButtonSlot67.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot68() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot68.Instance;
        }
        
        private void SetButtonSlot68(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot68.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot69() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot69.Instance;
        }
        
        private void SetButtonSlot69(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot69.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot70() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot70.Instance;
        }
        
        private void SetButtonSlot70(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot70.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot71() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot71.Instance;
        }
        
        private void SetButtonSlot71(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot71.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot72() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot72.Instance;
        }
        
        private void SetButtonSlot72(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot72.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot73() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot73.Instance;
        }
        
        private void SetButtonSlot73(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot73.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot74() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot74.Instance;
        }
        
        private void SetButtonSlot74(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot74.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot75() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot75.Instance;
        }
        
        private void SetButtonSlot75(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot75.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot76() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot76.Instance;
        }
        
        private void SetButtonSlot76(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot76.Instance = value;
        }
        
        private Windows.UI.Xaml.Controls.Button GetButtonSlot77() {
            return (Windows.UI.Xaml.Controls.Button)global::ButtonSlot77.Instance;
        }
        
        private void SetButtonSlot77(Windows.UI.Xaml.Controls.Button value) {
            global::ButtonSlot77.Instance = value;
        }
    }
}
