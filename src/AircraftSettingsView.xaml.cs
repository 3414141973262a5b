/*
 * Hosts a settings screen that pairs a tree of named items with a content area showing the page
 * registered for the selected item, plus a filter box, keyboard commands and screen-reader
 * announcements through Tolk. On load it wraps the tree in a TreeExporter, fills _menuContent with
 * one PageDescriptor per item name, and then, once the dispatcher is idle, sets the host window's
 * title and adds two menu items to it. Selecting a node looks up that node's Name in _menuContent
 * and shows the matching page. Enter in the filter box passes the text and the dictionary to the
 * helper, and the search button clears the filter. Most keyboard commands reuse button handlers by
 * raising Click, so a gesture and its button run the same code, and the exit path saves three
 * settings stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using DavyKager;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for AircraftSettingsView.xaml
    /// </summary>
    public sealed partial class AircraftSettingsView : UserControl
    {
        /// <summary>
        /// Helper over settingsTree, created in UserControl_Loaded and null until then. Every
        /// handler that calls it (filter, search, AttachToWindow) depends on Loaded having run
        /// first.
        /// </summary>
        TreeExporter MenuHelper;
        /// <summary>
        /// Menu found by name in the host window during AttachToWindow. It stays null when the
        /// control is not inside a Window or the window has no element by that name, and in that
        /// case neither extra menu item is created.
        /// </summary>
        MenuItem Settings;
        /// <summary>
        /// Menu item created in AttachToWindow; its Click goes to SaveMenuItem_Click, which runs
        /// the same path as the exit button.
        /// </summary>
        MenuItem TopOfDescent;
        /// <summary>
        /// Menu item created in AttachToWindow only when Settings was found. The F6 command passes
        /// it as sender, so it can be null there without affecting the handler, which ignores the
        /// sender.
        /// </summary>
        MenuItem UserManual;
        /// <summary>
        /// Set true after a non-empty filter is applied with Enter, and false when the search
        /// button clears the filter.
        /// </summary>
        bool filterActive;

#pragma warning disable CA1416

        /// <summary>
        /// Maps a tree item's Name to the page shown for it. Keys must match the TreeViewItem names
        /// exactly, because SettingsTree_SelectedItemChanged looks pages up by item.Name. The
        /// dictionary is empty until populateControlsDictionary runs in UserControl_Loaded.
        /// </summary>
        private readonly Dictionary<string, PageDescriptor> _menuContent =
     new Dictionary<string, PageDescriptor>();


        /// <summary>
        /// Registers every page in _menuContent. Each entry pairs a freshly built view with an
        /// array of strings and passes null as the third argument, and the array is part of the
        /// data hxd receives together with the filter text. All view objects are constructed here
        /// at load time, not when they are first selected. Because entries are assigned through the
        /// indexer, a repeated key or a second call replaces the earlier entry instead of throwing.
        /// </summary>
        void populateControlsDictionary()
        {
            // The first entry; every entry that follows has the same three-part shape: view,
            // string array, null.
            _menuContent[StringLookup.elq(1164207414)] = DataGridHelper.dwt(
                new SecondaryPanel(),
                [StringLookup.elq(1164207305), StringLookup.elq(1164340685), StringLookup.elq(1164207320), StringLookup.elq(1164215100), StringLookup.elq(1164207332)],
                null);

            _menuContent[StringLookup.elq(1164207352)] = DataGridHelper.dwt(
                new TextInputView(),
                [StringLookup.elq(1164355564), StringLookup.elq(1164207243), StringLookup.elq(1164207257), StringLookup.elq(1164207269)],
                null);

            _menuContent[StringLookup.elq(1164207280)] = DataGridHelper.dwt(
                new InfoPage(),
                [StringLookup.elq(1164354197), StringLookup.elq(1164214567), StringLookup.elq(1164214580), StringLookup.elq(1164214465), StringLookup.elq(1164214475)],
                null);

            _menuContent[StringLookup.elq(1164207294)] = DataGridHelper.dwt(
                new SpeechSettingsView(),
                [StringLookup.elq(1164207192), StringLookup.elq(1164214503), StringLookup.elq(1164214514), StringLookup.elq(1164422333), StringLookup.elq(1164368890), StringLookup.elq(1164214527), StringLookup.elq(1164214411), StringLookup.elq(1164214420)],
                null);

            _menuContent[StringLookup.elq(1164214349)] = DataGridHelper.dwt(
                new OptionsView(),
                [StringLookup.elq(1164214362), StringLookup.elq(1164349323), StringLookup.elq(1164214379), StringLookup.elq(1164349120), StringLookup.elq(1164323611), StringLookup.elq(1164214284), StringLookup.elq(1164323641), StringLookup.elq(1164214297)],
                null);

            _menuContent[StringLookup.elq(1164207207)] = DataGridHelper.dwt(
                new SimBriefLoginPage(),
                [StringLookup.elq(1164215286), StringLookup.elq(1164215175), StringLookup.elq(1164332464), StringLookup.elq(1164215184)],
                null);

            _menuContent[StringLookup.elq(1164215121)] = DataGridHelper.dwt(
                new DisplaySettingsView(),
                [StringLookup.elq(1164215141), StringLookup.elq(1164215150), StringLookup.elq(1164215163), StringLookup.elq(1164215175), StringLookup.elq(1164215042)],
                null);

            _menuContent[StringLookup.elq(1164207226)] = DataGridHelper.dwt(
                new StubPageTwo(),
                [StringLookup.elq(1164207124), StringLookup.elq(1164373127), StringLookup.elq(1164356670), StringLookup.elq(1164207332)],
                null);

            _menuContent[StringLookup.elq(1164207138)] = DataGridHelper.dwt(
                new StatusPanel4(),
                [StringLookup.elq(1164323176), StringLookup.elq(1164323186), StringLookup.elq(1164323074), StringLookup.elq(1164349265)],
                null);

            _menuContent[StringLookup.elq(1164207159)] = DataGridHelper.dwt(
                new PlaceholderView8(),
                [StringLookup.elq(1164323810), StringLookup.elq(1164214908), StringLookup.elq(1164214794)],
                null);

            _menuContent[StringLookup.elq(1164208073)] = DataGridHelper.dwt(
                new HelpView4(),
                [StringLookup.elq(1164214908), StringLookup.elq(1164214839), StringLookup.elq(1164215750)],
                null);

            _menuContent[StringLookup.elq(1164208102)] = DataGridHelper.dwt(
                new StubPageOne(),
                [StringLookup.elq(1164323022), StringLookup.elq(1164323013), StringLookup.elq(1164215750)],
                null);

            _menuContent[StringLookup.elq(1164208126)] = DataGridHelper.dwt(
                new PlaceholderPage(),
                [StringLookup.elq(1164322965), StringLookup.elq(1164323064), StringLookup.elq(1164215750)],
                null);

            _menuContent[StringLookup.elq(1164208021)] = DataGridHelper.dwt(
                new SplashView3(),
                [StringLookup.elq(1164322965), StringLookup.elq(1164322862), StringLookup.elq(1164215750)],
                null);

            _menuContent[StringLookup.elq(1164208041)] = DataGridHelper.dwt(
                new DetailsView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164322832), StringLookup.elq(1164323508)],
                null);

            _menuContent[StringLookup.elq(1164208059)] = DataGridHelper.dwt(
                new PlaceholderView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164215728), StringLookup.elq(1164372640)],
                null);

            _menuContent[StringLookup.elq(1164207946)] = DataGridHelper.dwt(
                new InfoPanel(),
                [StringLookup.elq(1164215641), StringLookup.elq(1164215654), StringLookup.elq(1164322832), StringLookup.elq(1164372728)],
                null);

            _menuContent[StringLookup.elq(1164207974)] = DataGridHelper.dwt(
                new InfoView(),
                [StringLookup.elq(1164349265), StringLookup.elq(1164200636), StringLookup.elq(1164207878), StringLookup.elq(1164224992), StringLookup.elq(1164357327), StringLookup.elq(1164323112), StringLookup.elq(1164207888), StringLookup.elq(1164324145), StringLookup.elq(1164207903)],
                null);

            _menuContent[StringLookup.elq(1164207917)] = DataGridHelper.dwt(
                new OptionsPanel(),
                [StringLookup.elq(1164354298), StringLookup.elq(1164323921), StringLookup.elq(1164322965)],
                null);

            _menuContent[StringLookup.elq(1164207935)] = DataGridHelper.dwt(
                new BlankPanel(),
                [StringLookup.elq(1164322946), StringLookup.elq(1164207831), StringLookup.elq(1164207838), StringLookup.elq(1164373876)],
                null);

            _menuContent[StringLookup.elq(1164207849)] = DataGridHelper.dwt(
                new StatusView2(),
                [StringLookup.elq(1164433978), StringLookup.elq(1164207864), StringLookup.elq(1164207748), StringLookup.elq(1164207758), StringLookup.elq(1164349175)],
                null);

            _menuContent[StringLookup.elq(1164207768)] = DataGridHelper.dwt(
                new LoadedViewTwo(),
                [StringLookup.elq(1164207788), StringLookup.elq(1164207807)],
                null);

            _menuContent[StringLookup.elq(1164207697)] = DataGridHelper.dwt(
                new SettingsPanel2(),
                [StringLookup.elq(1164324273), StringLookup.elq(1164207716), StringLookup.elq(1164323454), StringLookup.elq(1164322965), StringLookup.elq(1164200769), StringLookup.elq(1164207726), StringLookup.elq(1164324218), StringLookup.elq(1164312778), StringLookup.elq(1164207740)],
                null);

            _menuContent[StringLookup.elq(1164207624)] = DataGridHelper.dwt(
                new LoadedViewOne(),
                [StringLookup.elq(1164324030), StringLookup.elq(1164322946), StringLookup.elq(1164323921), StringLookup.elq(1164324218), StringLookup.elq(1164207648)],
                null);

            _menuContent[StringLookup.elq(1164207665)] = DataGridHelper.dwt(
                new StubPageThree(),
                [StringLookup.elq(1164200861), StringLookup.elq(1164188105), StringLookup.elq(1164200901), StringLookup.elq(1164188119), StringLookup.elq(1164200922)],
                null);

            _menuContent[StringLookup.elq(1164188130)] = DataGridHelper.dwt(
                new ControlPanel2(),
                [StringLookup.elq(1164203898), StringLookup.elq(1164207903), StringLookup.elq(1164372728), StringLookup.elq(1164322965), StringLookup.elq(1164322946), StringLookup.elq(1164188149)],
                null);

            _menuContent[StringLookup.elq(1164188034)] = DataGridHelper.dwt(
                new StartupView2(),
                [StringLookup.elq(1164200099), StringLookup.elq(1164323022), StringLookup.elq(1164188062), StringLookup.elq(1164188074), StringLookup.elq(1164335456), StringLookup.elq(1164323099), StringLookup.elq(1164323435), StringLookup.elq(1164323394), StringLookup.elq(1164323508), StringLookup.elq(1164188087), StringLookup.elq(1164187971)],
                null);

            _menuContent[StringLookup.elq(1164187985)] = DataGridHelper.dwt(
                new StatusPanel5(),
                [StringLookup.elq(1164328768), StringLookup.elq(1164188011), StringLookup.elq(1164188025), StringLookup.elq(1164187910), StringLookup.elq(1164323972), StringLookup.elq(1164187929), StringLookup.elq(1164324002)],
                null);

            _menuContent[StringLookup.elq(1164187942)] = DataGridHelper.dwt(
                new PlaceholderView9(),
                [StringLookup.elq(1164323369), StringLookup.elq(1164215750), StringLookup.elq(1164349323), StringLookup.elq(1164323508), StringLookup.elq(1164323641)],
                null);

            _menuContent[StringLookup.elq(1164187842)] = DataGridHelper.dwt(
                new InfoView4(),
                [StringLookup.elq(1164394392), StringLookup.elq(1164336296), StringLookup.elq(1164200748), StringLookup.elq(1164372640)],
                null);

            _menuContent[StringLookup.elq(1164187867)] = DataGridHelper.dwt(
                new PlaceholderView5(),
                [StringLookup.elq(1164373127), StringLookup.elq(1164187894), StringLookup.elq(1164355465), StringLookup.elq(1164340685), StringLookup.elq(1164187786)],
                null);

            _menuContent[StringLookup.elq(1164187805)] = DataGridHelper.dwt(
                new HelpView2(),
                [StringLookup.elq(1164366240), StringLookup.elq(1164187894), StringLookup.elq(1164322946), StringLookup.elq(1164187835), StringLookup.elq(1164187723)],
                null);

            _menuContent[StringLookup.elq(1164187739)] = DataGridHelper.dwt(
                new HelpView(),
                [StringLookup.elq(1164200748), StringLookup.elq(1164187894), StringLookup.elq(1164200748)],
                null);

            _menuContent[StringLookup.elq(1164187769)] = DataGridHelper.dwt(
                new InfoPage2(),
                [StringLookup.elq(1164201155), StringLookup.elq(1164187894), StringLookup.elq(1164187675), StringLookup.elq(1164187687)],
                null);

            _menuContent[StringLookup.elq(1164187701)] = DataGridHelper.dwt(
                new BlankPage(),
                [StringLookup.elq(1164378987), StringLookup.elq(1164207888), StringLookup.elq(1164372728), StringLookup.elq(1164188632)],
                null);

            _menuContent[StringLookup.elq(1164188645)] = DataGridHelper.dwt(
                new InfoView5(),
                [StringLookup.elq(1164384419), StringLookup.elq(1164214527), StringLookup.elq(1164188660), StringLookup.elq(1164188545), StringLookup.elq(1164364822), StringLookup.elq(1164188558)],
                null);

            _menuContent[StringLookup.elq(1164188573)] = DataGridHelper.dwt(
                new EmptyView(),
                [StringLookup.elq(1164323722), StringLookup.elq(1164188595), StringLookup.elq(1164188484), StringLookup.elq(1164188498), StringLookup.elq(1164322946)],
                null);

            // Here the view type is written with its full namespace, unlike the short names used
            // by the other entries.
            _menuContent[StringLookup.elq(1164188510)] = DataGridHelper.dwt(
                new obvanex.UI.Settings.PMDG737.GlareShield.MCPUserControl(),
                [StringLookup.elq(1164356670), StringLookup.elq(1164188538), StringLookup.elq(1164188432), StringLookup.elq(1164188443), StringLookup.elq(1164322979), StringLookup.elq(1164349175), StringLookup.elq(1164349323)],
                null);

            _menuContent[StringLookup.elq(1164188463)] = DataGridHelper.dwt(
                new PlaceholderControl(),
                [StringLookup.elq(1164200675), StringLookup.elq(1164200586), StringLookup.elq(1164188545)],
                null);

            _menuContent[StringLookup.elq(1164188354)] = DataGridHelper.dwt(
                new IdleView(),
                [StringLookup.elq(1164188380), StringLookup.elq(1164188025), StringLookup.elq(1164188400)],
                null);

            _menuContent[StringLookup.elq(1164188413)] = DataGridHelper.dwt(
                new SpacerView(),
                [StringLookup.elq(1164188498)],
                null);

            _menuContent[StringLookup.elq(1164188302)] = DataGridHelper.dwt(
                new HelpView3(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164323164), StringLookup.elq(1164372349), StringLookup.elq(1164188325)],
                null);

            _menuContent[StringLookup.elq(1164188335)] = DataGridHelper.dwt(
                new AboutView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164322946), StringLookup.elq(1164200871), StringLookup.elq(1164188233)],
                null);

            _menuContent[StringLookup.elq(1164188248)] = DataGridHelper.dwt(
                new PlaceholderPanel(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203689), StringLookup.elq(1164188278)],
                null);

            _menuContent[StringLookup.elq(1164188166)] = DataGridHelper.dwt(
                new PlaceholderView3(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203542)],
                null);

            _menuContent[StringLookup.elq(1164188188)] = DataGridHelper.dwt(
                new StatusView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164200392), StringLookup.elq(1164323022), StringLookup.elq(1164200408), StringLookup.elq(1164188221)],
                null);

            _menuContent[StringLookup.elq(1164189131)] = DataGridHelper.dwt(
                new PlaceholderView6(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164200342)],
                null);

            _menuContent[StringLookup.elq(1164189162)] = DataGridHelper.dwt(
                new EmptyView2(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164322862), StringLookup.elq(1164200392)],
                null);

            _menuContent[StringLookup.elq(1164189056)] = DataGridHelper.dwt(
                new EmptyViewOne(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164324030), StringLookup.elq(1164323921), StringLookup.elq(1164322965), StringLookup.elq(1164322946)],
                null);

            _menuContent[StringLookup.elq(1164189082)] = DataGridHelper.dwt(
                new EmptyViewTwo(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164324286)],
                null);

            _menuContent[StringLookup.elq(1164189108)] = DataGridHelper.dwt(
                new StatusPanelControl(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164189010), StringLookup.elq(1164323987), StringLookup.elq(1164324014)],
                null);

            _menuContent[StringLookup.elq(1164189032)] = DataGridHelper.dwt(
                new SettingsPage51(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164323022), StringLookup.elq(1164200158), StringLookup.elq(1164187910)],
                null);

            _menuContent[StringLookup.elq(1164188936)] = DataGridHelper.dwt(
                new InfoPanelControl(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164323022), StringLookup.elq(1164200099)],
                null);

            _menuContent[StringLookup.elq(1164188966)] = DataGridHelper.dwt(
                new SettingsPage53(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164322965)],
                null);

            _menuContent[StringLookup.elq(1164188991)] = DataGridHelper.dwt(
                new DetailView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164324273), StringLookup.elq(1164322965), StringLookup.elq(1164323454)],
                null);

            _menuContent[StringLookup.elq(1164188884)] = DataGridHelper.dwt(
                new InfoView3(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164200901), StringLookup.elq(1164188119), StringLookup.elq(1164188917), StringLookup.elq(1164188105), StringLookup.elq(1164188803)],
                null);

            _menuContent[StringLookup.elq(1164188821)] = DataGridHelper.dwt(
                new SettingsPage56(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164188845), StringLookup.elq(1164200881), StringLookup.elq(1164200769)],
                null);

            _menuContent[StringLookup.elq(1164188861)] = DataGridHelper.dwt(
                new PlaceholderView7(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164354298), StringLookup.elq(1164188753), StringLookup.elq(1164323921)],
                null);

            _menuContent[StringLookup.elq(1164188768)] = DataGridHelper.dwt(
                new SettingsPage58(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164323369), StringLookup.elq(1164318522), StringLookup.elq(1164200769)],
                null);

            _menuContent[StringLookup.elq(1164188798)] = DataGridHelper.dwt(
                new EmptyViewThree(),
                [StringLookup.elq(1164357576), StringLookup.elq(1164188702), StringLookup.elq(1164188720), StringLookup.elq(1164188735), StringLookup.elq(1164189642), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189669)] = DataGridHelper.dwt(
                new ReportView(),
                [StringLookup.elq(1164373876), StringLookup.elq(1164322979), StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164322946), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189569)] = DataGridHelper.dwt(
                new AboutView2(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164323641), StringLookup.elq(1164215641), StringLookup.elq(1164322979), StringLookup.elq(1164189599), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189615)] = DataGridHelper.dwt(
                new StatusPanel2(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164322979), StringLookup.elq(1164200871), StringLookup.elq(1164372640)],
                null);

            _menuContent[StringLookup.elq(1164189504)] = DataGridHelper.dwt(
                new PlaceholderView4(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164322946), StringLookup.elq(1164189530), StringLookup.elq(1164322979), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189545)] = DataGridHelper.dwt(
                new LogView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164322979), StringLookup.elq(1164203898), StringLookup.elq(1164322965), StringLookup.elq(1164372640), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189562)] = DataGridHelper.dwt(
                new BlankView(),
                [StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164336296), StringLookup.elq(1164189461), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189476)] = DataGridHelper.dwt(
                new SettingsPage66(),
                [StringLookup.elq(1164200675), StringLookup.elq(1164200689), StringLookup.elq(1164200700), StringLookup.elq(1164413814), StringLookup.elq(1164200586), StringLookup.elq(1164322832)],
                null);

            _menuContent[StringLookup.elq(1164189501)] = DataGridHelper.dwt(
                new EmptyViewFour(),
                [StringLookup.elq(1164200675), StringLookup.elq(1164373190), StringLookup.elq(1164200465), StringLookup.elq(1164200448), StringLookup.elq(1164200487)],
                null);

            _menuContent[StringLookup.elq(1164189407)] = DataGridHelper.dwt(
                new SplashView2(),
                [StringLookup.elq(1164200675), StringLookup.elq(1164200636), StringLookup.elq(1164201431)],
                null);

            _menuContent[StringLookup.elq(1164189438)] = DataGridHelper.dwt(
                new LoadingView(),
                [StringLookup.elq(1164200675), StringLookup.elq(1164349120), StringLookup.elq(1164323186)],
                null);

            _menuContent[StringLookup.elq(1164189345)] = DataGridHelper.dwt(
                new PlaceholderPanel3(),
                [StringLookup.elq(1164201327), StringLookup.elq(1164201339), StringLookup.elq(1164201222), StringLookup.elq(1164372038), StringLookup.elq(1164201237)],
                null);

            // Another fully qualified view type. It differs from the earlier one only in the
            // namespace segment, so both are distinct entries.
            _menuContent[StringLookup.elq(1164189369)] = DataGridHelper.dwt(
                new obvanex.UI.Settings.PMDG777.MCPUserControl(),
                [StringLookup.elq(1164356670), StringLookup.elq(1164189258), StringLookup.elq(1164189655)],
                null);

            _menuContent[StringLookup.elq(1164189277)] = DataGridHelper.dwt(
                new PlaceholderView2(),
                [StringLookup.elq(1164207903), StringLookup.elq(1164189304), StringLookup.elq(1164188221)],
                null);

            _menuContent[StringLookup.elq(1164189188)] = DataGridHelper.dwt(
                new InfoView2(),
                [StringLookup.elq(1164224992), StringLookup.elq(1164373127), StringLookup.elq(1164188221)],
                null);

            _menuContent[StringLookup.elq(1164189208)] = DataGridHelper.dwt(
                new SplashView(),
                [StringLookup.elq(1164201155), StringLookup.elq(1164189237), StringLookup.elq(1164200748)],
                null);

            _menuContent[StringLookup.elq(1164186048)] = DataGridHelper.dwt(
                new ShellView(),
                [StringLookup.elq(1164201155), StringLookup.elq(1164201209), StringLookup.elq(1164372640), StringLookup.elq(1164201090), StringLookup.elq(1164186071)],
                null);

            _menuContent[StringLookup.elq(1164186080)] = DataGridHelper.dwt(
                new ActionView(),
                [StringLookup.elq(1164201155), StringLookup.elq(1164378987)],
                null);

            // The last registration; any tree item whose Name has no entry here will show an empty
            // content area when selected.
            _menuContent[StringLookup.elq(1164186108)] = DataGridHelper.dwt(
                new SummaryView(),
                [StringLookup.elq(1164186004), StringLookup.elq(1164188498)],
                null);
        }

#pragma warning restore CA1416

        /// <summary>
        /// Defines the command bound to F2.
        /// </summary>
        public static readonly RoutedUICommand FocusFilterCommand = new RoutedUICommand(
            StringLookup.elq(1164326422),
            StringLookup.elq(1164326422),
            typeof(AircraftSettingsView),
            new InputGestureCollection { new KeyGesture(Key.F2, ModifierKeys.None) }
        );

        /// <summary>
        /// Defines the command bound to F4.
        /// </summary>
        public static readonly RoutedUICommand NextItemCommand = new RoutedUICommand(
            StringLookup.elq(1164323203),
            StringLookup.elq(1164323203),
            typeof(AircraftSettingsView),
            new InputGestureCollection { new KeyGesture(Key.F4, ModifierKeys.None) }
        );

        /// <summary>
        /// Defines the command bound to Ctrl+S.
        /// </summary>
        public static readonly RoutedUICommand ToggleFilterCommand = new RoutedUICommand(
            StringLookup.elq(1164207550),
            StringLookup.elq(1164207550),
            typeof(AircraftSettingsView),
            new InputGestureCollection { new KeyGesture(Key.S, ModifierKeys.Control) }
        );

        /// <summary>
        /// Defines the command bound to Ctrl+D.
        /// </summary>
        public static readonly RoutedUICommand ActivateTreeCommand = new RoutedUICommand(
            StringLookup.elq(1164207446),
            StringLookup.elq(1164207446),
            typeof(AircraftSettingsView),
            new InputGestureCollection { new KeyGesture(Key.D, ModifierKeys.Control) }
        );

        /// <summary>
        /// Defines the command bound to F6.
        /// </summary>
        public static readonly RoutedUICommand ActivateSearchCommand = new RoutedUICommand(
            StringLookup.elq(1164207473),
            StringLookup.elq(1164207381),
            typeof(AircraftSettingsView),
            new InputGestureCollection { new KeyGesture(Key.F6, ModifierKeys.None) }
        );



        /// <summary>
        /// Only loads the XAML, which creates settingsTree, filterTextBox, contentHost,
        /// searchButton and exitButton. Everything else is set up in UserControl_Loaded, so those
        /// fields are not usable straight after construction.
        /// </summary>
        public AircraftSettingsView()
        {
            // Must run before any named element is touched, because the XAML-generated fields are
            // assigned inside it.
            this.InitializeComponent();
        }


        /// <summary>
        /// Only Enter is handled here; every other key passes through to the text box unchanged.
        /// </summary>
        private void FilterTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // An empty box announces a message through Tolk without interrupting current
                // speech, and it marks the key as handled.
                if (string.IsNullOrEmpty(filterTextBox.Text))
                {
                    filterActive = false;
                    Tolk.Output(StringLookup.elq(1164186016), false);
                    MenuHelper.hxf();
                    e.Handled = true;
                }
                // A non-empty filter is passed to the helper together with the whole page
                // dictionary. The helper then refreshes the tree before focus moves into it.
                filterActive = true;
                MenuHelper.hxd(filterTextBox.Text, _menuContent);
                MenuHelper.hxf();
                // Forces a synchronous layout pass, so the items the filter changed are measured
                // and realized before Focus runs and the focus lands on the current tree.
                settingsTree.UpdateLayout();
                settingsTree.Focus();
            }
        }

        /// <summary>
        /// Clears the filter. Both the button and the F4 command (through NextItemCommand_Executed)
        /// reach this handler.
        /// </summary>
        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resets the flag and empties the text box before the helper restores the tree, so
                // the box and the tree end up matching.
                filterActive = false;
                filterTextBox.Clear();
                // hxe and then hxf run inside the try, so an exception from either is shown in a
                // message box instead of escaping the click handler. If that happens, the tree
                // does not receive focus.
                MenuHelper.hxe();
                MenuHelper.hxf();
                settingsTree.Focus();
            }
            catch (Exception x)
            {
                // Only the exception's message is shown. The stack trace is dropped.
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Shows the page that belongs to the newly selected tree node. The content is cleared
        /// first, so a node without a registered page, or a non-TreeViewItem value, leaves the area
        /// empty rather than showing the previous page.
        /// </summary>
        private void SettingsTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            contentHost.Content = null;

            // The pattern match covers a null NewValue, which happens when the selection is
            // cleared. TryGetValue covers names that are not in the dictionary; both cases leave
            // contentHost empty.
            if (e.NewValue is TreeViewItem item &&
                _menuContent.TryGetValue(item.Name, out var page))
            {
                // The page is produced by the PageDescriptor stored for this name; contentHost
                // simply displays whatever yto returns.
                contentHost.Content = page.yto();
            }
        }

        /// <summary>
        /// Runs when exitButton is clicked, and also when Ctrl+S or the TopOfDescent menu item
        /// raises that Click. All three routes therefore save the same settings.
        /// </summary>
        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            DataGridHelper.dwt();
            // Each Save persists its own settings store. They run in sequence with no try, so an
            // exception from an earlier Save skips the later saves and the announcement.
            obvanex.Properties.Settings.Default.Save();
            obvanex.Properties.pmdg737_offsets.Default.Save();
            obvanex.Properties.pmdg747_offsets.Default.Save();
            // Announced only after all three saves return. The false argument lets it queue behind
            // speech that is already playing instead of cutting it off.
            Tolk.Output(StringLookup.elq(1164186041), false);
        }

        /// <summary>
        /// F2 moves keyboard focus into the filter box so typing starts a new filter.
        /// </summary>
        private void FocusFilterCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            filterTextBox.Focus();
        }

        /// <summary>
        /// F4 raises the search button's Click instead of calling the handler directly, so it goes
        /// through the same routed event, including any other handlers attached to that event.
        /// </summary>
        private void NextItemCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            searchButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        /// <summary>
        /// Ctrl+S raises the exit button's Click, which means the save and announcement in
        /// ExitButton_Click run.
        /// </summary>
        private void ToggleFilterCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            exitButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        /// <summary>
        /// Ctrl+D switches focus between the tree and the page. For example, with focus on a tree
        /// node, it moves to whatever element dwt returns for contentHost; with focus anywhere
        /// else, it moves back to the tree.
        /// </summary>
        private void ActivateTreeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // IsKeyboardFocusWithin is true when focus is on the tree or on any of its items, not
            // just on the tree itself.
            if (settingsTree.IsKeyboardFocusWithin)
            {
                // When dwt returns null, for instance because the page has nothing to focus, focus
                // stays where it is and no error is raised.
                UIElement element = DataGridHelper.dwt(contentHost);
                if (element != null)
                {
                    element.Focus();
                }
            }
            else
            {
                settingsTree.Focus();
            }
        }

        /// <summary>
        /// F6 runs the UserManual menu item's handler, so the keyboard path does what the menu does.
        /// </summary>
        private void ActivateSearchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Called directly, since UserManual stays null when the host window has no such menu.
            UserManualMenuItem_Click(UserManual, e);
        }

        /// <summary>
        /// Opens the user manual, the documentation file that the main window's docs item opens.
        /// </summary>
        private void UserManualMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The same path string is used for both the existence check and the open call, so
            // nothing is opened when the file is missing.
            if (File.Exists(StringLookup.elq(1164329392)))
            {
                DataGridHelper.OpenLink(StringLookup.elq(1164329392));
                return;
            }
            // When the file is missing, a message is spoken instead, and true interrupts current
            // speech so the user hears it right away.
            Tolk.Output(StringLookup.elq(1164329284), true);
        }

        /// <summary>
        /// Initialization order matters here: the helper wraps the tree first, then the page
        /// dictionary is filled, and finally window attachment is queued. Because AttachToWindow
        /// runs after this method returns, the hxf call it makes sees a populated dictionary.
        /// </summary>
        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The helper is bound to this control's tree, and the filter and search handlers reuse
            // this same instance.
            MenuHelper = new TreeExporter(settingsTree);
            // The no-argument hxd runs before populateControlsDictionary, so at this point it gets
            // no page data.
            MenuHelper.hxd();
            populateControlsDictionary();
            // ContextIdle is below layout and render priority, so AttachToWindow runs after the
            // visual tree is laid out and the control is connected to its window. That is when
            // Window.GetWindow can find the host and focus can be set reliably. The result of
            // BeginInvoke is not awaited.
            Dispatcher.BeginInvoke(new Action(AttachToWindow), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Connects the control to its host window. It sets the title and, if the window has the
        /// named menu, adds two items to it. The tree still gets focus and the helper's hxf still
        /// runs when there is no window.
        /// </summary>
        private void AttachToWindow()
        {
            // Runs on the tree before the window lookup, so it happens whether or not a host
            // window exists.
            TreeLayoutHelper.mes(settingsTree);
            // Returns null when the control is hosted outside a Window, and in that case the title
            // and menu setup are skipped.
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.Title = StringLookup.elq(1164332046);
                // The cast with as leaves Settings null if the named element is missing or is not
                // a MenuItem, and no menu items are added in that case.
                Settings = window.FindName(StringLookup.elq(1164185865)) as MenuItem;
                if (Settings != null)
                {
                    // The header comes from the lookup table, and the click is routed to the same
                    // save path as Ctrl+S.
                    TopOfDescent = new MenuItem
                    {
                        Header = StringLookup.elq(1164185879)
                    };
                    // An accelerator key set through AutomationProperties is only reported to
                    // assistive technology and does not bind a key. The working shortcuts are the
                    // RoutedUICommand gestures defined above.
                    AutomationProperties.SetAcceleratorKey(TopOfDescent, StringLookup.elq(1164185898));
                    TopOfDescent.Click += SaveMenuItem_Click;

                    // This item's Click goes to the same handler that F6 calls directly.
                    UserManual = new MenuItem
                    {
                        Header = StringLookup.elq(1164185914)
                    };
                    AutomationProperties.SetAcceleratorKey(UserManual, StringLookup.elq(1164185808));
                    UserManual.Click += UserManualMenuItem_Click;

                    // Items are appended after any that the host window's menu already has.
                    Settings.Items.Add(TopOfDescent);
                    Settings.Items.Add(UserManual);
                }
            }
            // Focus goes to the tree last, after the menu work, so the first keyboard input on the
            // screen lands in the tree.
            settingsTree.Focus();
            // This runs after populateControlsDictionary has filled the dictionary, because it is
            // queued from Loaded.
            MenuHelper.hxf();
        }

        /// <summary>
        /// Menu route to the exit button's logic; raising Click keeps a single code path for
        /// saving.
        /// </summary>
        private void SaveMenuItem_Click(object sender, RoutedEventArgs e)
        {
            exitButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }
    }
}
