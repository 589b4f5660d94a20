#pragma warning disable 1591

namespace ListenCarefullyMono.AndroidApp {
	
	
	/// <summary>
	///  Class containing all the designer generated resources for this project. Notice that you should not change this code as the build system rebuilds it every time the application is built or a value is added to the /Resources folder.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010000
			public const int adSize = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int adSizes = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int adUnitId = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int cameraBearing = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraTargetLat = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int cameraTargetLng = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int cameraTilt = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int cameraZoom = 2130771976;
			
			// aapt resource value: 0x7f010011
			public const int fontPath = 2130771985;
			
			// aapt resource value: 0x7f010003
			public const int mapType = 2130771971;
			
			// aapt resource value: 0x7f010009
			public const int uiCompass = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiRotateGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiScrollGestures = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiTiltGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int uiZoomControls = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int uiZoomGestures = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int useViewLifecycle = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int zOrderOnTop = 2130771984;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f04001a
			public const int accent = 2130968602;
			
			// aapt resource value: 0x7f04001f
			public const int background_webview_no_actionbar = 2130968607;
			
			// aapt resource value: 0x7f04000b
			public const int black = 2130968587;
			
			// aapt resource value: 0x7f04000d
			public const int blacktrans = 2130968589;
			
			// aapt resource value: 0x7f04000f
			public const int blue = 2130968591;
			
			// aapt resource value: 0x7f040020
			public const int CarefullyGolden = 2130968608;
			
			// aapt resource value: 0x7f040009
			public const int common_action_bar_splitter = 2130968585;
			
			// aapt resource value: 0x7f040000
			public const int common_signin_btn_dark_text_default = 2130968576;
			
			// aapt resource value: 0x7f040002
			public const int common_signin_btn_dark_text_disabled = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int common_signin_btn_dark_text_focused = 2130968579;
			
			// aapt resource value: 0x7f040001
			public const int common_signin_btn_dark_text_pressed = 2130968577;
			
			// aapt resource value: 0x7f040008
			public const int common_signin_btn_default_background = 2130968584;
			
			// aapt resource value: 0x7f040004
			public const int common_signin_btn_light_text_default = 2130968580;
			
			// aapt resource value: 0x7f040006
			public const int common_signin_btn_light_text_disabled = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int common_signin_btn_light_text_focused = 2130968583;
			
			// aapt resource value: 0x7f040005
			public const int common_signin_btn_light_text_pressed = 2130968581;
			
			// aapt resource value: 0x7f04001d
			public const int common_signin_btn_text_dark = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int common_signin_btn_text_light = 2130968606;
			
			// aapt resource value: 0x7f04001c
			public const int dark_gray = 2130968604;
			
			// aapt resource value: 0x7f040018
			public const int lcgray = 2130968600;
			
			// aapt resource value: 0x7f040017
			public const int lcorange = 2130968599;
			
			// aapt resource value: 0x7f04001b
			public const int light_gray = 2130968603;
			
			// aapt resource value: 0x7f040019
			public const int pressed_soundcheck = 2130968601;
			
			// aapt resource value: 0x7f04000a
			public const int red = 2130968586;
			
			// aapt resource value: 0x7f040012
			public const int scbackground = 2130968594;
			
			// aapt resource value: 0x7f040014
			public const int scdarkblue = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int scdarkgray = 2130968597;
			
			// aapt resource value: 0x7f040013
			public const int sclightblue = 2130968595;
			
			// aapt resource value: 0x7f040016
			public const int sclightgray = 2130968598;
			
			// aapt resource value: 0x7f04000e
			public const int transparent = 2130968590;
			
			// aapt resource value: 0x7f040011
			public const int webviewgray = 2130968593;
			
			// aapt resource value: 0x7f04000c
			public const int white = 2130968588;
			
			// aapt resource value: 0x7f040010
			public const int yellow = 2130968592;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int ab_bottom_solid_soundcheck = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int ab_stacked_solid_soundcheck = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ab_texture_tile_soundcheck = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int aboutIcon = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int action_about = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int av_pause = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int av_play = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int bigPressButton = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int bigPressButtonPressedState = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int bluebutton_disabled = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int bluebutton_highlighted = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int bluebutton_normal = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int btn_cab_done_default_soundcheck = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int btn_cab_done_focused_soundcheck = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int btn_cab_done_pressed_soundcheck = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int btn_cab_done_soundcheck = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int cab_background_bottom_soundcheck = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int cab_background_top_soundcheck = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int checkMarkTest = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int clear = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_signin_btn_icon_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_signin_btn_icon_disabled_dark = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_signin_btn_icon_disabled_focus_light = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_signin_btn_icon_disabled_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_signin_btn_icon_focus_dark = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int common_signin_btn_icon_focus_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int common_signin_btn_icon_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int common_signin_btn_icon_normal_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int common_signin_btn_icon_normal_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int common_signin_btn_icon_pressed_dark = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_signin_btn_icon_pressed_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_signin_btn_text_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int common_signin_btn_text_disabled_dark = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int common_signin_btn_text_disabled_focus_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int common_signin_btn_text_disabled_focus_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int common_signin_btn_text_disabled_light = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int common_signin_btn_text_focus_dark = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int common_signin_btn_text_focus_light = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int common_signin_btn_text_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int common_signin_btn_text_normal_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int common_signin_btn_text_normal_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int common_signin_btn_text_pressed_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int common_signin_btn_text_pressed_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int currentLevelMarker = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int dbMarker100 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int dbMarker110 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int dbMarker120 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int dbMarker130 = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int dbMarker50 = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int dbMarker60 = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int dbMarker70 = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int dbMarker80 = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int dbMarker90 = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int earbudButton = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int earbudButton_Select = 2130837559;
			
			// aapt resource value: 0x7f020088
			public const int earbuds = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int earbudsselectedx2 = 2130837641;
			
			// aapt resource value: 0x7f020038
			public const int email = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int env = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int exclamation = 2130837562;
			
			// aapt resource value: 0x7f02008a
			public const int flareframe = 2130837642;
			
			// aapt resource value: 0x7f02003b
			public const int headphoneButton = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int headphoneButton_Select = 2130837564;
			
			// aapt resource value: 0x7f02008b
			public const int headphones = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int headphonesselectedx2 = 2130837644;
			
			// aapt resource value: 0x7f02003d
			public const int hearingCheck_ButtonBgnd = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int HearingCheckButton = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int ic_plusone_medium_off_client = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int ic_plusone_small_off_client = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int ic_plusone_standard_off_client = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int ic_plusone_tall_off_client = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int icon = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int infoGray = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int infoIcon = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int LevelMeter_100dB_0 = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int LevelMeter_100dB_1 = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int LevelMeter_100dB_2 = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int LevelMeter_130dB_0 = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int LevelMeter_130dB_1 = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int LevelMeter_130dB_2 = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int LevelMeter_70dB_0 = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int LevelMeter_70dB_1 = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int LevelMeter_70dB_2 = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int list_focused_soundcheck = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int maxLevelMarker = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int menu_dropdown_panel_soundcheck = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int meterforeground = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int meterScale = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int navigation_cancel = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int navigation_next_item = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int navigation_previous_item = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int navigation_refresh = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int noiseCheck_ButtonBgnd = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int NoiseCheckButton = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int NoiseCheckLCbutton = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int NoiseLevel_100Anim = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int NoiseLevel_130Anim = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int NoiseLevel_70Anim = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int orangeButton = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int pressed_background_soundcheck = 2130837599;
			
			// aapt resource value: 0x7f02008d
			public const int progress1 = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int progress2 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int progress3 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int progress4 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int progress5 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int progress6 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int progress7 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int progress8 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int progress9 = 2130837653;
			
			// aapt resource value: 0x7f020060
			public const int progress_01 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int progress_02 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int progress_03 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int progress_04 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int progress_05 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int progress_06 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int progress_07 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int progress_08 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int progress_09 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int progress_10 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int progress_bg_soundcheck = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int progress_horizontal_soundcheck = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int progress_primary_soundcheck = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int progress_secondary_soundcheck = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int progressBgnd = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int results_details_background = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int seahawksStadium = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int seekbarback = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int selectable_background_soundcheck = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int SHF_Logo = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int SHT_Logo = 2130837620;
			
			// aapt resource value: 0x7f020096
			public const int solarflareframe110 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int solarflareframe30 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int solarflareframe80 = 2130837656;
			
			// aapt resource value: 0x7f020075
			public const int SoundCheckButtonStates = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int soundCheckLogo = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int spinner_ab_default_soundcheck = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int spinner_ab_disabled_soundcheck = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int spinner_ab_focused_soundcheck = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int spinner_ab_pressed_soundcheck = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int spinner_background_ab_soundcheck = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int splash = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int zenroviologo = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int zenrovioseekbar = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int zenrovioseekbarcircle = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int tab_indicator_ab_soundcheck = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int tab_selected_focused_soundcheck = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int tab_selected_pressed_soundcheck = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int tab_selected_soundcheck = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int tab_unselected_focused_soundcheck = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int tab_unselected_pressed_soundcheck = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int Tanzania = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int vikingsStadium = 2130837639;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f090015
			public const int DrawerListImage = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int DrawerListText = 2131296278;
			
			// aapt resource value: 0x7f090084
			public const int EmailTest = 2131296388;
			
			// aapt resource value: 0x7f09002f
			public const int Frag_DeviceSetup_Continue = 2131296303;
			
			// aapt resource value: 0x7f09002e
			public const int Frag_DeviceSetup_Earbuds = 2131296302;
			
			// aapt resource value: 0x7f09002d
			public const int Frag_DeviceSetup_Headphones = 2131296301;
			
			// aapt resource value: 0x7f09002b
			public const int Frag_DeviceSetup_Notch = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int Frag_DeviceSetup_Seekbar = 2131296300;
			
			// aapt resource value: 0x7f09002a
			public const int Frag_DeviceSetup_StatusText = 2131296298;
			
			// aapt resource value: 0x7f090017
			public const int Frag_InitialTestResult_Web = 2131296279;
			
			// aapt resource value: 0x7f090043
			public const int Frag_ResultsDetailsText = 2131296323;
			
			// aapt resource value: 0x7f09005d
			public const int Frag_Stadium_NoiseLevel = 2131296349;
			
			// aapt resource value: 0x7f090028
			public const int Fragment_AppInformationWeb = 2131296296;
			
			// aapt resource value: 0x7f09005c
			public const int Fragment_Stadium_Image = 2131296348;
			
			// aapt resource value: 0x7f090061
			public const int Fragment_WebView = 2131296353;
			
			// aapt resource value: 0x7f090029
			public const int LinearLayoutMain = 2131296297;
			
			// aapt resource value: 0x7f090085
			public const int MainLayout = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int NoiseCheckFragment = 2131296390;
			
			// aapt resource value: 0x7f090067
			public const int PeakLevelMeter_BottomImage = 2131296359;
			
			// aapt resource value: 0x7f090066
			public const int PeakLevelMeter_MiddleImage = 2131296358;
			
			// aapt resource value: 0x7f090065
			public const int PeakLevelMeter_TopImage = 2131296357;
			
			// aapt resource value: 0x7f090063
			public const int PeakLevelMeter_TopLayout = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int PeakLevelMeter_TopText = 2131296356;
			
			// aapt resource value: 0x7f09006a
			public const int ResultListEmailImage = 2131296362;
			
			// aapt resource value: 0x7f090069
			public const int ResultListItemDate = 2131296361;
			
			// aapt resource value: 0x7f09006b
			public const int ResultListItemImage = 2131296363;
			
			// aapt resource value: 0x7f090068
			public const int ResultListItemName = 2131296360;
			
			// aapt resource value: 0x7f090044
			public const int ResultsTable_Layout = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int ResultsTable_NoResults = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int ResultsTable_Table = 2131296326;
			
			// aapt resource value: 0x7f090032
			public const int ShfButton = 2131296306;
			
			// aapt resource value: 0x7f09000e
			public const int TestActivity_Button = 2131296270;
			
			// aapt resource value: 0x7f090010
			public const int TestActivity_ButtonText = 2131296272;
			
			// aapt resource value: 0x7f090008
			public const int TestActivity_Left = 2131296264;
			
			// aapt resource value: 0x7f09000d
			public const int TestActivity_ProgressImage = 2131296269;
			
			// aapt resource value: 0x7f090009
			public const int TestActivity_Right = 2131296265;
			
			// aapt resource value: 0x7f090013
			public const int Webview_layout = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int Webview_webview = 2131296276;
			
			// aapt resource value: 0x7f090087
			public const int appInformation = 2131296391;
			
			// aapt resource value: 0x7f09003e
			public const int bottomLayout = 2131296318;
			
			// aapt resource value: 0x7f0900b1
			public const int brochure_button = 2131296433;
			
			// aapt resource value: 0x7f090088
			public const int containing_layout = 2131296392;
			
			// aapt resource value: 0x7f090041
			public const int contentContainerRelativeLayout = 2131296321;
			
			// aapt resource value: 0x7f090005
			public const int content_frame = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int content_frame2 = 2131296262;
			
			// aapt resource value: 0x7f090042
			public const int continueButton = 2131296322;
			
			// aapt resource value: 0x7f090089
			public const int continue_button = 2131296393;
			
			// aapt resource value: 0x7f090076
			public const int currentLevelCaptionTextView = 2131296374;
			
			// aapt resource value: 0x7f090075
			public const int currentLevelLayout = 2131296373;
			
			// aapt resource value: 0x7f090060
			public const int currentLevelMarkerImageView = 2131296352;
			
			// aapt resource value: 0x7f090077
			public const int currentLevelTextView = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int currentLevelUnitsTextView = 2131296376;
			
			// aapt resource value: 0x7f09008a
			public const int currentlevel = 2131296394;
			
			// aapt resource value: 0x7f09008b
			public const int deleteButton = 2131296395;
			
			// aapt resource value: 0x7f090057
			public const int donateButton = 2131296343;
			
			// aapt resource value: 0x7f09008c
			public const int donate_button = 2131296396;
			
			// aapt resource value: 0x7f090034
			public const int donationButton = 2131296308;
			
			// aapt resource value: 0x7f09008d
			public const int earbuds = 2131296397;
			
			// aapt resource value: 0x7f09008e
			public const int emailButton = 2131296398;
			
			// aapt resource value: 0x7f09008f
			public const int empty = 2131296399;
			
			// aapt resource value: 0x7f09003a
			public const int environmentalWarningRelativeLayout = 2131296314;
			
			// aapt resource value: 0x7f09003d
			public const int environmentalWarningTextView = 2131296317;
			
			// aapt resource value: 0x7f090090
			public const int finalText = 2131296400;
			
			// aapt resource value: 0x7f09000b
			public const int frameLayout1 = 2131296267;
			
			// aapt resource value: 0x7f090091
			public const int goto_foundation_button = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int goto_listen_carefully_button = 2131296402;
			
			// aapt resource value: 0x7f090093
			public const int graphiclevel = 2131296403;
			
			// aapt resource value: 0x7f090094
			public const int headphones = 2131296404;
			
			// aapt resource value: 0x7f09004f
			public const int hearingCheckButton = 2131296335;
			
			// aapt resource value: 0x7f09004a
			public const int hearingCheckButtonContentLayout = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int hearingCheckButtonImageView = 2131296331;
			
			// aapt resource value: 0x7f09005a
			public const int hearingCheckButtonRelativeLayout = 2131296346;
			
			// aapt resource value: 0x7f09004e
			public const int hearingCheckButtonSubtitleTextView = 2131296334;
			
			// aapt resource value: 0x7f09004d
			public const int hearingCheckButtonTitleTextView = 2131296333;
			
			// aapt resource value: 0x7f09004c
			public const int hearingCheckButtonTitlesLayout = 2131296332;
			
			// aapt resource value: 0x7f090049
			public const int hearingCheckLayout = 2131296329;
			
			// aapt resource value: 0x7f090000
			public const int hybrid = 2131296256;
			
			// aapt resource value: 0x7f09000c
			public const int imageView1 = 2131296268;
			
			// aapt resource value: 0x7f090040
			public const int infoButton = 2131296320;
			
			// aapt resource value: 0x7f090095
			public const int info_button = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int insertpage = 2131296406;
			
			// aapt resource value: 0x7f09001e
			public const int legend100Layout = 2131296286;
			
			// aapt resource value: 0x7f09001d
			public const int legend110Layout = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public const int legend120Layout = 2131296284;
			
			// aapt resource value: 0x7f090019
			public const int legend130Layout = 2131296281;
			
			// aapt resource value: 0x7f090023
			public const int legend50Layout = 2131296291;
			
			// aapt resource value: 0x7f090022
			public const int legend60Layout = 2131296290;
			
			// aapt resource value: 0x7f090021
			public const int legend70Layout = 2131296289;
			
			// aapt resource value: 0x7f090020
			public const int legend80Layout = 2131296288;
			
			// aapt resource value: 0x7f09001f
			public const int legend90Layout = 2131296287;
			
			// aapt resource value: 0x7f090018
			public const int legendLayout = 2131296280;
			
			// aapt resource value: 0x7f090072
			public const int level100ImageView = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int level110ImageView = 2131296371;
			
			// aapt resource value: 0x7f09006f
			public const int level70ImageView = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int level80ImageView = 2131296368;
			
			// aapt resource value: 0x7f090071
			public const int level90ImageView = 2131296369;
			
			// aapt resource value: 0x7f090047
			public const int linearLayout = 2131296327;
			
			// aapt resource value: 0x7f09000a
			public const int linearLayout1 = 2131296266;
			
			// aapt resource value: 0x7f090007
			public const int linearLayout2 = 2131296263;
			
			// aapt resource value: 0x7f09006d
			public const int linearLayoutMain = 2131296365;
			
			// aapt resource value: 0x7f09007b
			public const int linearLayoutNoiseView = 2131296379;
			
			// aapt resource value: 0x7f090037
			public const int listenCarefullyButton = 2131296311;
			
			// aapt resource value: 0x7f090031
			public const int ll1 = 2131296305;
			
			// aapt resource value: 0x7f090033
			public const int ll2 = 2131296307;
			
			// aapt resource value: 0x7f090035
			public const int ll3 = 2131296309;
			
			// aapt resource value: 0x7f090097
			public const int llCurrentLevel = 2131296407;
			
			// aapt resource value: 0x7f090038
			public const int mainFrameLayout = 2131296312;
			
			// aapt resource value: 0x7f09007c
			public const int menu_info = 2131296380;
			
			// aapt resource value: 0x7f09007d
			public const int menu_next = 2131296381;
			
			// aapt resource value: 0x7f09007f
			public const int menu_pause = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int menu_play = 2131296384;
			
			// aapt resource value: 0x7f090082
			public const int menu_previous = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int menu_refresh = 2131296387;
			
			// aapt resource value: 0x7f090098
			public const int menu_test_pause = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int menu_test_play = 2131296409;
			
			// aapt resource value: 0x7f090081
			public const int menu_testresults_email = 2131296385;
			
			// aapt resource value: 0x7f090056
			public const int noiseCheckButton = 2131296342;
			
			// aapt resource value: 0x7f090051
			public const int noiseCheckButtonContentLayout = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int noiseCheckButtonImageView = 2131296338;
			
			// aapt resource value: 0x7f09005b
			public const int noiseCheckButtonRelativeLayout = 2131296347;
			
			// aapt resource value: 0x7f090055
			public const int noiseCheckButtonSubtitleTextView = 2131296341;
			
			// aapt resource value: 0x7f090054
			public const int noiseCheckButtonTitleTextView = 2131296340;
			
			// aapt resource value: 0x7f090053
			public const int noiseCheckButtonTitlesLayout = 2131296339;
			
			// aapt resource value: 0x7f090050
			public const int noiseCheckLayout = 2131296336;
			
			// aapt resource value: 0x7f09003f
			public const int noiseCheckLCbuttonLink = 2131296319;
			
			// aapt resource value: 0x7f090039
			public const int noiseLevelVisualizationView = 2131296313;
			
			// aapt resource value: 0x7f090001
			public const int none = 2131296257;
			
			// aapt resource value: 0x7f090074
			public const int nonrotatingFrameLayout = 2131296372;
			
			// aapt resource value: 0x7f090002
			public const int normal = 2131296258;
			
			// aapt resource value: 0x7f090079
			public const int okTextView = 2131296377;
			
			// aapt resource value: 0x7f09009a
			public const int okView = 2131296410;
			
			// aapt resource value: 0x7f09005e
			public const int peakLevelMarkerImageView = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int peakLevelMeterImageView = 2131296351;
			
			// aapt resource value: 0x7f090062
			public const int progressBar = 2131296354;
			
			// aapt resource value: 0x7f09000f
			public const int relativeLayout1 = 2131296271;
			
			// aapt resource value: 0x7f09009b
			public const int result_date = 2131296411;
			
			// aapt resource value: 0x7f09009c
			public const int result_details_textview = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int result_title = 2131296413;
			
			// aapt resource value: 0x7f09009e
			public const int resultsListView = 2131296414;
			
			// aapt resource value: 0x7f09007e
			public const int results_Menu = 2131296382;
			
			// aapt resource value: 0x7f09009f
			public const int rotate_holder = 2131296415;
			
			// aapt resource value: 0x7f09006e
			public const int rotatingFrameLayout = 2131296366;
			
			// aapt resource value: 0x7f090003
			public const int satellite = 2131296259;
			
			// aapt resource value: 0x7f0900a0
			public const int seekbackBack = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int seekbar = 2131296417;
			
			// aapt resource value: 0x7f0900a2
			public const int solarflareframe110 = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int solarflareframe30 = 2131296419;
			
			// aapt resource value: 0x7f0900a4
			public const int solarflareframe80 = 2131296420;
			
			// aapt resource value: 0x7f090027
			public const int soundCheckImageView = 2131296295;
			
			// aapt resource value: 0x7f090026
			public const int soundCheckLogoLayout = 2131296294;
			
			// aapt resource value: 0x7f090058
			public const int soundCheckLogoRelativeLayout = 2131296344;
			
			// aapt resource value: 0x7f090025
			public const int zenrovioLogoImageView = 2131296293;
			
			// aapt resource value: 0x7f090024
			public const int zenrovioLogoRelativeLayout = 2131296292;
			
			// aapt resource value: 0x7f0900a5
			public const int start_hearing_test = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int start_noise_check = 2131296422;
			
			// aapt resource value: 0x7f090048
			public const int subtitleLayout = 2131296328;
			
			// aapt resource value: 0x7f090059
			public const int subtitleRelativeLayout = 2131296345;
			
			// aapt resource value: 0x7f090030
			public const int tanzaniaImage = 2131296304;
			
			// aapt resource value: 0x7f090004
			public const int terrain = 2131296260;
			
			// aapt resource value: 0x7f0900a7
			public const int test_button_text = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int test_db = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int test_frequency = 2131296425;
			
			// aapt resource value: 0x7f0900aa
			public const int test_heard_it_button = 2131296426;
			
			// aapt resource value: 0x7f0900ab
			public const int test_left_label = 2131296427;
			
			// aapt resource value: 0x7f09006c
			public const int test_peak = 2131296364;
			
			// aapt resource value: 0x7f0900ac
			public const int test_right_label = 2131296428;
			
			// aapt resource value: 0x7f09001a
			public const int textView1 = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int textView2 = 2131296283;
			
			// aapt resource value: 0x7f090036
			public const int textView3 = 2131296310;
			
			// aapt resource value: 0x7f090012
			public const int textViewDb = 2131296274;
			
			// aapt resource value: 0x7f090011
			public const int textViewFreq = 2131296273;
			
			// aapt resource value: 0x7f09003c
			public const int titleTextView = 2131296316;
			
			// aapt resource value: 0x7f09007a
			public const int tooLoudTextView = 2131296378;
			
			// aapt resource value: 0x7f0900ad
			public const int tooLoudView = 2131296429;
			
			// aapt resource value: 0x7f09003b
			public const int topLayout = 2131296315;
			
			// aapt resource value: 0x7f0900ae
			public const int viewResult = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int view_title = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int web_view = 2131296432;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f060000
			public const int google_play_services_version = 2131099648;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Activity_Main = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Activity_NoiseCheck = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Activity_Test = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Activity_Test_Tablet = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Activity_Webview = 2130903044;
			
			// aapt resource value: 0x7f030019
			public const int AppInformationFragment = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int DeviceSetupFragment = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int DonatePageFragment = 2130903067;
			
			// aapt resource value: 0x7f030005
			public const int DrawerListItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Frag_InitialTestResult = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Frag_NoiseCheckInformation = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Fragment_AppInformation = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int Fragment_DeviceSetup = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Fragment_DonatePage = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Fragment_NoiseCheck = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Fragment_NoiseLevel = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Fragment_ResultsDetails = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int Fragment_ResultsTable = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int Fragment_StartPage = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int Fragment_StartPage_Tablet = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int Fragment_Vikings_NoiseCheck = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int Fragment_WebView = 2130903058;
			
			// aapt resource value: 0x7f03001c
			public const int HearingCheckNoiseLevelFragment = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int InformationFragment = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int InitialResultFragment = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ListenCarefullyStartPage = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int MainLayout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int NoiseCheckLayout = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int NoiseLevelSpectrumView = 2130903074;
			
			// aapt resource value: 0x7f030013
			public const int PeakLevelMeterView = 2130903059;
			
			// aapt resource value: 0x7f030023
			public const int ResultDetails = 2130903075;
			
			// aapt resource value: 0x7f030014
			public const int ResultListItem = 2130903060;
			
			// aapt resource value: 0x7f030024
			public const int ResultsTableFragment = 2130903076;
			
			// aapt resource value: 0x7f030018
			public const int start_page = 2130903064;
			
			// aapt resource value: 0x7f030025
			public const int Test = 2130903077;
			
			// aapt resource value: 0x7f030017
			public const int test_layout = 2130903063;
			
			// aapt resource value: 0x7f030015
			public const int Test_PeakMeter = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int View_NoiseLevelVisualization = 2130903062;
			
			// aapt resource value: 0x7f030026
			public const int Webview = 2130903078;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f080005
			public const int email = 2131230725;
			
			// aapt resource value: 0x7f080000
			public const int GraphMenu = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int resultsMenu = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int testmenu = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int TestResultMenu = 2131230723;
			
			// aapt resource value: 0x7f080006
			public const int testscreen_menu = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int viewresult = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int webview_menu = 2131230728;
			
			// aapt resource value: 0x7f080004
			public const int webviewmenu = 2131230724;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f05001b
			public const int AcquiringLocation = 2131034139;
			
			// aapt resource value: 0x7f0500e1
			public const int ActualHearingLevelLabel = 2131034337;
			
			// aapt resource value: 0x7f05001c
			public const int AmpRecommendationViewController12text = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int AmpRecommendationViewController18text = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int AmpRecommendationViewController19text = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int AmpRecommendationViewController23text = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int AmpRecommendationViewController26text = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int AmpRecommendationViewController27text = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int AmpRecommendationViewController31text = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int AmpRecommendationViewController4text = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int AmpRecommendationViewController5text001 = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int AmpRecommendationViewController5text002 = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int AmpRecommendationViewController6text001 = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int AmpRecommendationViewController7text = 2131034151;
			
			// aapt resource value: 0x7f0500e2
			public const int AnalysisLabel = 2131034338;
			
			// aapt resource value: 0x7f050028
			public const int AppDescription = 2131034152;
			
			// aapt resource value: 0x7f050045
			public const int AreYouSureYouWantToCancel = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int AritculationResultsDetails = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int ArticulationResultsNotASubstitute = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int Attachment1 = 2131034184;
			
			// aapt resource value: 0x7f0500e3
			public const int AudiogramFooter = 2131034339;
			
			// aapt resource value: 0x7f050049
			public const int Back = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int Begin = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int Call = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int Cancel = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int CancelScreener = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int CannotOpenPhoneCall = 2131034190;
			
			// aapt resource value: 0x7f0500e4
			public const int ClassificationsLabel = 2131034340;
			
			// aapt resource value: 0x7f05004f
			public const int ClickOkWhenReady = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int Continue = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int CouldNotCreateUser = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int DebugTestScoresViewController_iPhone100text = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int DebugTestScoresViewController_iPhone10text = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int DebugTestScoresViewController_iPhone11text = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int DebugTestScoresViewController_iPhone12text = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int DebugTestScoresViewController_iPhone13text = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int DebugTestScoresViewController_iPhone14text = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int DebugTestScoresViewController_iPhone15text = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int DebugTestScoresViewController_iPhone16text = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int DebugTestScoresViewController_iPhone17text = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int DebugTestScoresViewController_iPhone18text = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int DebugTestScoresViewController_iPhone19text = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int DebugTestScoresViewController_iPhone20text = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int DebugTestScoresViewController_iPhone21text = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int DebugTestScoresViewController_iPhone22text = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int DebugTestScoresViewController_iPhone23text = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int DebugTestScoresViewController_iPhone5text = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int DebugTestScoresViewController_iPhone6text = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int DebugTestScoresViewController_iPhone7text = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int DebugTestScoresViewController_iPhone8text = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int DebugTestScoresViewController_iPhone93normalTitle = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int DebugTestScoresViewController_iPhone97placeholder = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int DebugTestScoresViewController_iPhone9text = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int Details = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int DeviceSetup = 2131034217;
			
			// aapt resource value: 0x7f0500d7
			public const int DeviceSetupHeader = 2131034327;
			
			// aapt resource value: 0x7f05006a
			public const int Dismiss = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int Done = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int DownloadAdobe = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int Earbuds = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int Edit = 2131034222;
			
			// aapt resource value: 0x7f05006f
			public const int Email = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int Error = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int FeaturedProviders = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int Find = 2131034226;
			
			// aapt resource value: 0x7f050074
			public const int FindProfessional = 2131034228;
			
			// aapt resource value: 0x7f050073
			public const int Find_A_Professional = 2131034227;
			
			// aapt resource value: 0x7f0500e5
			public const int FollowupActionLabel = 2131034341;
			
			// aapt resource value: 0x7f050075
			public const int Forward = 2131034229;
			
			// aapt resource value: 0x7f0500e6
			public const int FrequenciesFooter = 2131034342;
			
			// aapt resource value: 0x7f0500e7
			public const int Frequencies_TableTitle = 2131034343;
			
			// aapt resource value: 0x7f0500e8
			public const int FrequencyAudiogram = 2131034344;
			
			// aapt resource value: 0x7f050076
			public const int FrequencyDetails = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int FrequencyResultDetails = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int Headphones = 2131034232;
			
			// aapt resource value: 0x7f05007a
			public const int HearingLossCaps = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int HearingLossDetected = 2131034235;
			
			// aapt resource value: 0x7f050079
			public const int Hearing_Loss = 2131034233;
			
			// aapt resource value: 0x7f05007c
			public const int Hertz = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int High = 2131034237;
			
			// aapt resource value: 0x7f0500e9
			public const int HighPitchRow = 2131034345;
			
			// aapt resource value: 0x7f05007e
			public const int High_Pitch_Sounds = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int Information = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int Instructions = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int L = 2131034241;
			
			// aapt resource value: 0x7f0500df
			public const int LC = 2131034335;
			
			// aapt resource value: 0x7f050082
			public const int Learn = 2131034242;
			
			// aapt resource value: 0x7f050085
			public const int LearnHeader = 2131034245;
			
			// aapt resource value: 0x7f050087
			public const int LearnZenrovio = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int LearnZenrovioHearingFoundation = 2131034248;
			
			// aapt resource value: 0x7f050083
			public const int Learn_HearingAid = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int Learn_Journey = 2131034244;
			
			// aapt resource value: 0x7f050086
			public const int Learning_Resources = 2131034246;
			
			// aapt resource value: 0x7f050089
			public const int Left = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int LeftEarLower = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int LeftWithDot = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int ListenClosely = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int LoadingWithDots = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int LocalizableDealer_FindingNearbyDealer = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int LocalizableDealer_FindingYourZipCode = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int LocalizableDealer_GPSError = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int LocalizableDealer_LocationAcquired = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int LocalizableDealer_LocationNotDetermined = 2131034258;
			
			// aapt resource value: 0x7f0500e0
			public const int LocalizableDealer_NetworkConnectionError = 2131034336;
			
			// aapt resource value: 0x7f050093
			public const int LocalizableDealer_OtherProviders = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int LocalizableDealer_SearchText = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int LocalizableDealer_TimedOut = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int LocalizableDealer_UnableToDetermineCurrentZipCode = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int LocalizableDealer_UnableToLoadURL = 2131034263;
			
			// aapt resource value: 0x7f050098
			public const int LocalizableDealer_UnableToParseResponse = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int LocalizableDealer_ZipCodeFound = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int LocalizableDealer_ZipCodeLookupFailed = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int LocalizableReportEmailAttachment2Filename = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int LocalizableReportEmailAttachment3Filename = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int LocalizableReportEmailMessage = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int LocalizableReportEmailSubject = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int LocalizableTestScreenInstructionsMessage002 = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int Louder = 2131034272;
			
			// aapt resource value: 0x7f0500a1
			public const int Low = 2131034273;
			
			// aapt resource value: 0x7f0500ea
			public const int LowPitchRow = 2131034346;
			
			// aapt resource value: 0x7f0500a2
			public const int Low_Pitch_Sounds = 2131034274;
			
			// aapt resource value: 0x7f0500a3
			public const int MainTestViewController_iPhone15text = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int MainTestViewController_iPhone22text = 2131034276;
			
			// aapt resource value: 0x7f0500a5
			public const int MainTestViewController_iPhone30text = 2131034277;
			
			// aapt resource value: 0x7f0500a6
			public const int MainTestViewController_iPhone31text = 2131034278;
			
			// aapt resource value: 0x7f0500a7
			public const int MainTestViewController_iPhone34text = 2131034279;
			
			// aapt resource value: 0x7f0500a8
			public const int MainTestViewController_iPhone35text = 2131034280;
			
			// aapt resource value: 0x7f0500a9
			public const int MainWindow_iPad14title = 2131034281;
			
			// aapt resource value: 0x7f0500aa
			public const int MainWindow_iPad23title = 2131034282;
			
			// aapt resource value: 0x7f0500ab
			public const int Mid = 2131034283;
			
			// aapt resource value: 0x7f0500eb
			public const int MidPitchRow = 2131034347;
			
			// aapt resource value: 0x7f0500ac
			public const int Mid_Pitch_Sounds = 2131034284;
			
			// aapt resource value: 0x7f0500ad
			public const int MustHavePdfApplicationInstalled = 2131034285;
			
			// aapt resource value: 0x7f0500ae
			public const int NameTheseResults = 2131034286;
			
			// aapt resource value: 0x7f0500af
			public const int NameTheseResultsExample = 2131034287;
			
			// aapt resource value: 0x7f0500d8
			public const int Next = 2131034328;
			
			// aapt resource value: 0x7f0500b0
			public const int No = 2131034288;
			
			// aapt resource value: 0x7f0500b3
			public const int NoCompatibleApplicationFound = 2131034291;
			
			// aapt resource value: 0x7f0500b5
			public const int NoListeningDeviceDetected = 2131034293;
			
			// aapt resource value: 0x7f0500b6
			public const int NoMicrophoneAvailable = 2131034294;
			
			// aapt resource value: 0x7f0500ec
			public const int NoRecommendedLabel = 2131034348;
			
			// aapt resource value: 0x7f0500b7
			public const int NoResults = 2131034295;
			
			// aapt resource value: 0x7f0500b1
			public const int No_Email_Setup = 2131034289;
			
			// aapt resource value: 0x7f0500b2
			public const int No_Thanks = 2131034290;
			
			// aapt resource value: 0x7f0500b4
			public const int NoiseLevel = 2131034292;
			
			// aapt resource value: 0x7f0500dd
			public const int Noise_Exposure_Alert_Body = 2131034333;
			
			// aapt resource value: 0x7f0500de
			public const int Noise_Exposure_Alert_Title = 2131034334;
			
			// aapt resource value: 0x7f0500b8
			public const int NormalHearing = 2131034296;
			
			// aapt resource value: 0x7f0500b9
			public const int NormalHearingCaps = 2131034297;
			
			// aapt resource value: 0x7f0500ed
			public const int NormalLabel = 2131034349;
			
			// aapt resource value: 0x7f0500ee
			public const int NoteLabel = 2131034350;
			
			// aapt resource value: 0x7f0500ba
			public const int Notice = 2131034298;
			
			// aapt resource value: 0x7f0500bb
			public const int Ok = 2131034299;
			
			// aapt resource value: 0x7f0500bc
			public const int Pause = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int PausedCaps = 2131034301;
			
			// aapt resource value: 0x7f0500be
			public const int Pitch = 2131034302;
			
			// aapt resource value: 0x7f0500bf
			public const int Play = 2131034303;
			
			// aapt resource value: 0x7f0500c0
			public const int PleaseChooseDevice = 2131034304;
			
			// aapt resource value: 0x7f0500c1
			public const int PleaseInsertStorageDevice = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int PleaseSelectListeningDevice = 2131034306;
			
			// aapt resource value: 0x7f0500c3
			public const int PressContinueToStartScreener = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int PressToBegin = 2131034308;
			
			// aapt resource value: 0x7f0500c5
			public const int PressToContinue = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public const int Refresh = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int Rename = 2131034311;
			
			// aapt resource value: 0x7f0500dc
			public const int Result_HearingLoss_Body = 2131034332;
			
			// aapt resource value: 0x7f0500db
			public const int Result_HearingLoss_Header = 2131034331;
			
			// aapt resource value: 0x7f0500da
			public const int Result_NormalHearing_Body = 2131034330;
			
			// aapt resource value: 0x7f0500d9
			public const int Result_NormalHearing_Header = 2131034329;
			
			// aapt resource value: 0x7f0500c8
			public const int Results = 2131034312;
			
			// aapt resource value: 0x7f0500c9
			public const int ResultsSuggestHearingLoss = 2131034313;
			
			// aapt resource value: 0x7f0500ca
			public const int ResultsSuggestNormalHearing = 2131034314;
			
			// aapt resource value: 0x7f0500cb
			public const int Right = 2131034315;
			
			// aapt resource value: 0x7f0500cc
			public const int RightEarLower = 2131034316;
			
			// aapt resource value: 0x7f0500cd
			public const int RightWithDot = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public const int Screen = 2131034318;
			
			// aapt resource value: 0x7f0500cf
			public const int ScreenerPrompt = 2131034319;
			
			// aapt resource value: 0x7f0500ef
			public const int SecondSpeakingGrade = 2131034351;
			
			// aapt resource value: 0x7f0500f0
			public const int SecondSpeakingLevelDescription = 2131034352;
			
			// aapt resource value: 0x7f0500d0
			public const int SetYourVolume = 2131034320;
			
			// aapt resource value: 0x7f0500d1
			public const int Softer = 2131034321;
			
			// aapt resource value: 0x7f0500f1
			public const int SoundLevelsLabel = 2131034353;
			
			// aapt resource value: 0x7f0500d2
			public const int TapButtonWhenToneHeard = 2131034322;
			
			// aapt resource value: 0x7f0500d3
			public const int TestResults = 2131034323;
			
			// aapt resource value: 0x7f0500f2
			public const int TestResults_Alert = 2131034354;
			
			// aapt resource value: 0x7f0500f3
			public const int TestResults_SpeakingOutcome = 2131034355;
			
			// aapt resource value: 0x7f0500d4
			public const int UnableToSaveResults = 2131034324;
			
			// aapt resource value: 0x7f0500d5
			public const int VolumeMeterText = 2131034325;
			
			// aapt resource value: 0x7f0500d6
			public const int Yes = 2131034326;
			
			// aapt resource value: 0x7f0500f4
			public const int YourHearingLevelLabel = 2131034356;
			
			// aapt resource value: 0x7f0500f5
			public const int alert_reallycancel = 2131034357;
			
			// aapt resource value: 0x7f050029
			public const int appinfoString_0001 = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int appinfoString_0002 = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int appinfoString_0003 = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int appinfoString_0004 = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int appinfoString_0005 = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int appinfoString_0007 = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int appinfoString_0008 = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int appinfoString_0009 = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int appinfoString_0010 = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int appinfoString_0011 = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int appinfoString_0012 = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int appinfoString_0013 = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int appinfoString_0014 = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int appinfoString_0015 = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int appinfoString_0016 = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int appinfoString_0017 = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int appinfoString_0018 = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int appinfoString_0019 = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int appinfoString_0020 = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int appinfoString_0021 = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int appinfoString_0022 = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int appinfoString_0023 = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int appinfoString_0024 = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int appinfoString_0025 = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int appinfoString_0026 = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int appinfoString_0027 = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int appinfoString_0028 = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int appinfoString_0029 = 2131034180;
			
			// aapt resource value: 0x7f0500f6
			public const int applicationinformationscreentitle = 2131034358;
			
			// aapt resource value: 0x7f050015
			public const int auth_client_needs_enabling_title = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int auth_client_needs_installation_title = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int auth_client_needs_update_title = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int auth_client_play_services_err_notification_msg = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int auth_client_requested_by_msg = 2131034137;
			
			// aapt resource value: 0x7f050014
			public const int auth_client_using_bad_version_title = 2131034132;
			
			// aapt resource value: 0x7f0500f7
			public const int cancel = 2131034359;
			
			// aapt resource value: 0x7f050006
			public const int common_google_play_services_enable_button = 2131034118;
			
			// aapt resource value: 0x7f050005
			public const int common_google_play_services_enable_text = 2131034117;
			
			// aapt resource value: 0x7f050004
			public const int common_google_play_services_enable_title = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int common_google_play_services_install_button = 2131034115;
			
			// aapt resource value: 0x7f050001
			public const int common_google_play_services_install_text_phone = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int common_google_play_services_install_text_tablet = 2131034114;
			
			// aapt resource value: 0x7f050000
			public const int common_google_play_services_install_title = 2131034112;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_play_services_invalid_account_text = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_play_services_invalid_account_title = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_play_services_network_error_text = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int common_google_play_services_network_error_title = 2131034121;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_play_services_unknown_issue = 2131034125;
			
			// aapt resource value: 0x7f050010
			public const int common_google_play_services_unsupported_date_text = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_play_services_unsupported_text = 2131034127;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_play_services_unsupported_title = 2131034126;
			
			// aapt resource value: 0x7f050011
			public const int common_google_play_services_update_button = 2131034129;
			
			// aapt resource value: 0x7f050008
			public const int common_google_play_services_update_text = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int common_google_play_services_update_title = 2131034119;
			
			// aapt resource value: 0x7f050012
			public const int common_signin_button_text = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int common_signin_button_text_long = 2131034131;
			
			// aapt resource value: 0x7f0500f8
			public const int deviceSetupInstructionComplete = 2131034360;
			
			// aapt resource value: 0x7f0500f9
			public const int deviceSetupInstructionVolumeCorrect = 2131034361;
			
			// aapt resource value: 0x7f0500fa
			public const int deviceSetupInstructionVolumeUnset = 2131034362;
			
			// aapt resource value: 0x7f0500fb
			public const int donateScreenTitle = 2131034363;
			
			// aapt resource value: 0x7f0500fc
			public const int error = 2131034364;
			
			// aapt resource value: 0x7f0500fd
			public const int heading_results = 2131034365;
			
			// aapt resource value: 0x7f050114
			public const int hearingTest = 2131034388;
			
			// aapt resource value: 0x7f0500fe
			public const int homeScreenIntro = 2131034366;
			
			// aapt resource value: 0x7f05001a
			public const int location_client_powered_by_google = 2131034138;
			
			// aapt resource value: 0x7f0500ff
			public const int no = 2131034367;
			
			// aapt resource value: 0x7f050100
			public const int no_thanks = 2131034368;
			
			// aapt resource value: 0x7f050101
			public const int no_you_didnt_hear_a_tone = 2131034369;
			
			// aapt resource value: 0x7f050102
			public const int noiseCheckInformation = 2131034370;
			
			// aapt resource value: 0x7f050103
			public const int noiseCheckTitle = 2131034371;
			
			// aapt resource value: 0x7f050104
			public const int noiseLevelOk = 2131034372;
			
			// aapt resource value: 0x7f050105
			public const int noiseLevelTooLoud = 2131034373;
			
			// aapt resource value: 0x7f050106
			public const int ok = 2131034374;
			
			// aapt resource value: 0x7f050107
			public const int plsinstallemailapp = 2131034375;
			
			// aapt resource value: 0x7f050108
			public const int resultsTableInitialTitle = 2131034376;
			
			// aapt resource value: 0x7f050109
			public const int test_heard_it = 2131034377;
			
			// aapt resource value: 0x7f05010a
			public const int test_instructions = 2131034378;
			
			// aapt resource value: 0x7f05010b
			public const int test_play = 2131034379;
			
			// aapt resource value: 0x7f05010c
			public const int testscreen_instructions_disclaimer = 2131034380;
			
			// aapt resource value: 0x7f05010d
			public const int testscreen_instructions_distractions = 2131034381;
			
			// aapt resource value: 0x7f05010e
			public const int testscreen_instructions_hard = 2131034382;
			
			// aapt resource value: 0x7f05010f
			public const int testscreen_instructions_press = 2131034383;
			
			// aapt resource value: 0x7f050110
			public const int testscreen_listenfortones = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int testscreen_press_play = 2131034385;
			
			// aapt resource value: 0x7f050112
			public const int testscreen_start = 2131034386;
			
			// aapt resource value: 0x7f050113
			public const int yes = 2131034387;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f07000f
			public const int ActionBar_Solid_Soundcheck = 2131165199;
			
			// aapt resource value: 0x7f070011
			public const int ActionBar_Transparent_Soundcheck = 2131165201;
			
			// aapt resource value: 0x7f070014
			public const int ActionBarTabStyle_Soundcheck = 2131165204;
			
			// aapt resource value: 0x7f07001a
			public const int ActionBarTransparent = 2131165210;
			
			// aapt resource value: 0x7f070017
			public const int ActionButton_CloseMode_Soundcheck = 2131165207;
			
			// aapt resource value: 0x7f07001b
			public const int AlertDialogCustom = 2131165211;
			
			// aapt resource value: 0x7f070009
			public const int CustomActionBarTheme = 2131165193;
			
			// aapt resource value: 0x7f070013
			public const int DropDownListView_Soundcheck = 2131165203;
			
			// aapt resource value: 0x7f070015
			public const int DropDownNav_Soundcheck = 2131165205;
			
			// aapt resource value: 0x7f070002
			public const int LCdevicesetup_imagetext = 2131165186;
			
			// aapt resource value: 0x7f070000
			public const int LCtextheader = 2131165184;
			
			// aapt resource value: 0x7f07000e
			public const int MenuTextAppearance = 2131165198;
			
			// aapt resource value: 0x7f070010
			public const int MyTheme_ActionBar_TitleTextStyle = 2131165200;
			
			// aapt resource value: 0x7f070006
			public const int NewDialog = 2131165190;
			
			// aapt resource value: 0x7f07000a
			public const int NoBlueBar = 2131165194;
			
			// aapt resource value: 0x7f070012
			public const int PopupMenu_Soundcheck = 2131165202;
			
			// aapt resource value: 0x7f070016
			public const int ProgressBar_Soundcheck = 2131165206;
			
			// aapt resource value: 0x7f070003
			public const int SCdevicesetup_imagetext = 2131165187;
			
			// aapt resource value: 0x7f070001
			public const int SCtextheader = 2131165185;
			
			// aapt resource value: 0x7f070018
			public const int Theme_Soundcheck_Widget = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int Theme_TransparentActionBar = 2131165209;
			
			// aapt resource value: 0x7f07000d
			public const int ThemeListenCarefully = 2131165197;
			
			// aapt resource value: 0x7f07000c
			public const int ThemeSoundcheck = 2131165196;
			
			// aapt resource value: 0x7f07000b
			public const int customvolumeslider = 2131165195;
			
			// aapt resource value: 0x7f070007
			public const int dialogOrange = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int dialogTitle = 2131165192;
			
			// aapt resource value: 0x7f070004
			public const int splash = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int testbutton = 2131165189;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] AdsAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			public static int[] MapAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
