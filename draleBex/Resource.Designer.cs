#pragma warning disable 1591

namespace draleBex {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Animation {
			
			public const int animate_slide_right_enter = 2130771968;
			
			public const int animate_slide_right_exit = 2130771969;
			
			public const int counter_clockwise_spin = 2130771970;
			
			public const int push_left_in = 2130771971;
			
			public const int push_left_out = 2130771972;
		}
		
		public partial class Drawable {
			
			public const int ALERT = 2131165184;
			
			public const int ALERT_blue = 2131165185;
			
			public const int ALERT_red = 2131165186;
			
			public const int ALERT_yellow = 2131165187;
			
			public const int Batery_green = 2131165188;
			
			public const int Batery_red = 2131165189;
			
			public const int Battery_UnitSrch = 2131165190;
			
			public const int bell = 2131165191;
			
			public const int black_box = 2131165192;
			
			public const int Car_speeding = 2131165193;
			
			public const int CellMap_trips_icon = 2131165194;
			
			public const int Cell_map_marker_destination = 2131165195;
			
			public const int Cell_map_marker_origin = 2131165196;
			
			public const int center_live_map = 2131165197;
			
			public const int clap_lines = 2131165198;
			
			public const int clock = 2131165199;
			
			public const int collapse = 2131165200;
			
			public const int Collapse_cell = 2131165201;
			
			public const int Coming_soon = 2131165202;
			
			public const int dirivig = 2131165203;
			
			public const int discipline = 2131165204;
			
			public const int disciplineHM = 2131165205;
			
			public const int distance = 2131165206;
			
			public const int distanceHM = 2131165207;
			
			public const int drivingHM = 2131165208;
			
			public const int drivingTimeHM = 2131165209;
			
			public const int driving_time = 2131165210;
			
			public const int Engine = 2131165211;
			
			public const int expand = 2131165212;
			
			public const int Expand_cell = 2131165213;
			
			public const int filter_icon = 2131165214;
			
			public const int filter_icon_activated = 2131165215;
			
			public const int Fleet_filter_selected_Oto = 2131165216;
			
			public const int Fleet_filter_Unselected_Oto = 2131165217;
			
			public const int Fuel_behavior = 2131165218;
			
			public const int fuel_drop_warning = 2131165219;
			
			public const int Fuel_home = 2131165220;
			
			public const int fuel_pump = 2131165221;
			
			public const int Fuel_UnitSrch = 2131165222;
			
			public const int google_map_green_marker = 2131165223;
			
			public const int grey_box = 2131165224;
			
			public const int gridStability = 2131165225;
			
			public const int Group_filter_selected_Oto = 2131165226;
			
			public const int Group_filter_unselected_Oto = 2131165227;
			
			public const int homeXXX = 2131165228;
			
			public const int home_nav = 2131165229;
			
			public const int home_nonChecked = 2131165230;
			
			public const int Idle_home = 2131165231;
			
			public const int Idle_time = 2131165232;
			
			public const int immobilized = 2131165233;
			
			public const int Imobilzed_gray = 2131165234;
			
			public const int left_hand = 2131165235;
			
			public const int live_rpm_icon = 2131165236;
			
			public const int live_view_all_description = 2131165237;
			
			public const int live_view_all_engine_hours = 2131165238;
			
			public const int live_view_all_gps = 2131165239;
			
			public const int live_view_all_heading = 2131165240;
			
			public const int live_view_all_model = 2131165241;
			
			public const int live_view_all_odometer = 2131165242;
			
			public const int live_view_all_plate_number = 2131165378;
			
			public const int live_view_all_remarks = 2131165243;
			
			public const int live_view_all_signal = 2131165244;
			
			public const int load = 2131165245;
			
			public const int load_green = 2131165246;
			
			public const int load_red = 2131165247;
			
			public const int location_marker_grey = 2131165248;
			
			public const int location_marker_lightGreen = 2131165249;
			
			public const int location_marker_purple = 2131165250;
			
			public const int location_marker_red = 2131165251;
			
			public const int location_marker_yellow = 2131165252;
			
			public const int lock_live_map = 2131165253;
			
			public const int logout = 2131165254;
			
			public const int logo_watermark = 2131165390;
			
			public const int mobilized = 2131165255;
			
			public const int navbar_Analytics_selected = 2131165256;
			
			public const int navbar_Analytics_unselected = 2131165257;
			
			public const int navbar_Events_selected = 2131165258;
			
			public const int navbar_Events_unselected = 2131165259;
			
			public const int navbar_Live_selected = 2131165260;
			
			public const int navbar_Live_unselected = 2131165261;
			
			public const int navbar_Maintenence_selected = 2131165262;
			
			public const int navbar_Maintenence_unselected = 2131165263;
			
			public const int no_home = 2131165264;
			
			public const int person = 2131165265;
			
			public const int phone = 2131165266;
			
			public const int pin_error = 2131165267;
			
			public const int pin_idle = 2131165268;
			
			public const int pin_moving = 2131165269;
			
			public const int pin_service = 2131165270;
			
			public const int pointing_hand = 2131165271;
			
			public const int priralia_logo_500x500_round = 2131165272;
			
			public const int PriraLia_logo_splash = 2131165273;
			
			public const int productivity = 2131165274;
			
			public const int productivityHM = 2131165275;
			
			public const int refresh_live_map = 2131165276;
			
			public const int right_hand = 2131165277;
			
			public const int RPM_green = 2131165278;
			
			public const int RPM_red = 2131165279;
			
			public const int sandwatch_no_connection = 2131165280;
			
			public const int sand_watch1 = 2131165281;
			
			public const int sand_watch2 = 2131165282;
			
			public const int sand_watch3 = 2131165283;
			
			public const int sand_watch4 = 2131165284;
			
			public const int sand_watch5 = 2131165285;
			
			public const int sand_watch6 = 2131165286;
			
			public const int search_alert_icon = 2131165287;
			
			public const int search_battery_icon = 2131165288;
			
			public const int search_disconnected_icon = 2131165289;
			
			public const int search_filters_active = 2131165290;
			
			public const int search_filters_active_selected = 2131165291;
			
			public const int search_filters_active_unselected = 2131165292;
			
			public const int search_filters_disconnected = 2131165293;
			
			public const int search_filters_disconnected_selected = 2131165294;
			
			public const int search_filters_disconnected_unselected = 2131165295;
			
			public const int search_filters_off = 2131165296;
			
			public const int search_filters_off_selected = 2131165297;
			
			public const int search_filters_off_unselected = 2131165298;
			
			public const int search_fuel_icon = 2131165299;
			
			public const int search_idle_icon = 2131165300;
			
			public const int search_off_icon = 2131165301;
			
			public const int search_on_icon = 2131165302;
			
			public const int search_speed_icon = 2131165303;
			
			public const int settings = 2131165304;
			
			public const int show_on_map = 2131165305;
			
			public const int show_on_sat = 2131165306;
			
			public const int SOS = 2131165307;
			
			public const int SpeedUnitSrch = 2131165308;
			
			public const int talnotec_tripdestination_red_p = 2131165309;
			
			public const int talnotec_triporigin_green_g = 2131165310;
			
			public const int temp_green = 2131165311;
			
			public const int temp_red = 2131165312;
			
			public const int three_dots = 2131165313;
			
			public const int time_span = 2131165314;
			
			public const int trips_headline = 2131165315;
			
			public const int Unit_filter_selected_Oto = 2131165316;
			
			public const int Unit_filter_unselected_Oto = 2131165317;
			
			public const int unit_icon_grey = 2131165318;
			
			public const int unit_icon_lightGreen = 2131165319;
			
			public const int unit_icon_purple = 2131165320;
			
			public const int unit_icon_red = 2131165321;
			
			public const int unit_icon_yellow = 2131165322;
			
			public const int unlock_live_map = 2131165323;
			
			public const int X = 2131165324;
		}
		
		public partial class Id {
			
			public const int action0 = 2131230730;
			
			public const int actions = 2131230748;
			
			public const int action_bar = 2131230731;
			
			public const int action_bar_activity_content = 2131230732;
			
			public const int action_bar_container = 2131230733;
			
			public const int action_bar_root = 2131230734;
			
			public const int action_bar_spinner = 2131230735;
			
			public const int action_bar_subtitle = 2131230736;
			
			public const int action_bar_title = 2131230737;
			
			public const int action_container = 2131230738;
			
			public const int action_context_bar = 2131230739;
			
			public const int action_divider = 2131230740;
			
			public const int action_image = 2131230741;
			
			public const int action_menu_divider = 2131230742;
			
			public const int action_menu_presenter = 2131230743;
			
			public const int action_mode_bar = 2131230744;
			
			public const int action_mode_bar_stub = 2131230745;
			
			public const int action_mode_close_button = 2131230746;
			
			public const int action_text = 2131230747;
			
			public const int activity_chooser_view_content = 2131230749;
			
			public const int add = 2131230750;
			
			public const int adjust_height = 2131230751;
			
			public const int adjust_width = 2131230752;
			
			public const int alertTitle = 2131230753;
			
			public const int all = 2131230754;
			
			public const int ALT = 2131230720;
			
			public const int always = 2131230755;
			
			public const int async = 2131230756;
			
			public const int auto = 2131230757;
			
			public const int beginning = 2131230758;
			
			public const int blocking = 2131230759;
			
			public const int bottom = 2131230760;
			
			public const int browser_actions_header_text = 2131230761;
			
			public const int browser_actions_menu_items = 2131230764;
			
			public const int browser_actions_menu_item_icon = 2131230762;
			
			public const int browser_actions_menu_item_text = 2131230763;
			
			public const int browser_actions_menu_view = 2131230765;
			
			public const int btnActive = 2131231374;
			
			public const int btnApply = 2131231375;
			
			public const int btnCancel = 2131231376;
			
			public const int btnCancelSearchTextEditor = 2131231377;
			
			public const int btnCheckActiveUnits = 2131231378;
			
			public const int btnCheckDisconnectedUnits = 2131231379;
			
			public const int btnCheckOffUnits = 2131231380;
			
			public const int btnClose = 2131231381;
			
			public const int btnDisconnected = 2131231382;
			
			public const int btnFilters = 2131231383;
			
			public const int btnGotIt = 2131231384;
			
			public const int btnOff = 2131231385;
			
			public const int btnOnScreen = 2131231386;
			
			public const int btnOnScreenHamburger = 2131231387;
			
			public const int btnSmallSandClock = 2131231388;
			
			public const int btn_logout = 2131231389;
			
			public const int btn_settings = 2131231390;
			
			public const int buttonPanel = 2131230766;
			
			public const int c1 = 2131230767;
			
			public const int c10 = 2131230768;
			
			public const int c11 = 2131230769;
			
			public const int c12 = 2131230770;
			
			public const int c2 = 2131230771;
			
			public const int c3 = 2131230772;
			
			public const int c4 = 2131230773;
			
			public const int c5 = 2131230774;
			
			public const int c6 = 2131230775;
			
			public const int c7 = 2131230776;
			
			public const int c8 = 2131230777;
			
			public const int c9 = 2131230778;
			
			public const int cancel_action = 2131230779;
			
			public const int cellAlertLayout_address = 2131231391;
			
			public const int cellAlertLayout_base_base = 2131231392;
			
			public const int cellAlertLayout_date = 2131231393;
			
			public const int cellAlertLayout_divider = 2131231394;
			
			public const int cellAlertLayout_icon = 2131231395;
			
			public const int cellAlertLayout_info = 2131231396;
			
			public const int cellAlertLayout_title = 2131231397;
			
			public const int cellAlert_Address = 2131230781;
			
			public const int cellAlert_Date = 2131230782;
			
			public const int cellAlert_Icon = 2131230783;
			
			public const int cellAlert_Info = 2131230784;
			
			public const int cellAlert_Layout = 2131230785;
			
			public const int cellAlert_Name = 2131230786;
			
			public const int cellAler_seperator = 2131230780;
			
			public const int cellFleet_alertsIcon = 2131230797;
			
			public const int cellFleet_Alert_Text = 2131230787;
			
			public const int cellFleet_btnCollapse = 2131230798;
			
			public const int cellFleet_btnShowAnalytics = 2131230799;
			
			public const int cellFleet_collapseCell = 2131230800;
			
			public const int cellFleet_disconnectedUnitsIcon = 2131230801;
			
			public const int cellFleet_Disconnected_Text = 2131230788;
			
			public const int cellFleet_Header = 2131230789;
			
			public const int cellFleet_Icon = 2131230790;
			
			public const int cellFleet_idleUnitsIcon = 2131230802;
			
			public const int cellFleet_Idle_Text = 2131230791;
			
			public const int cellFleet_Layout = 2131230792;
			
			public const int cellFleet_liveBackground = 2131230803;
			
			public const int cellFleet_offUnitsIcon = 2131230804;
			
			public const int cellFleet_OFF_Text = 2131230793;
			
			public const int cellFleet_onUnitsIcon = 2131230805;
			
			public const int cellFleet_ON_Text = 2131230794;
			
			public const int cellFleet_paddingBackground = 2131230806;
			
			public const int cellFleet_paddingBackgroundBackground = 2131230807;
			
			public const int cellFleet_paddingRounded = 2131230808;
			
			public const int cellFleet_Seperator = 2131230795;
			
			public const int cellFleet_SubHeader = 2131230796;
			
			public const int cellFleet_txtDisconnectedUnitsCount = 2131230809;
			
			public const int cellFleet_txtIdleUnitsCount = 2131230810;
			
			public const int cellFleet_txtOffUnitsCount = 2131230811;
			
			public const int cellFleet_txtOnUnitsCounts = 2131230812;
			
			public const int cellFleet_verticalTreeLine = 2131230813;
			
			public const int cellGroup_alertsIcon = 2131230823;
			
			public const int cellGroup_Alert_Text = 2131230814;
			
			public const int cellGroup_btnCollapse = 2131230824;
			
			public const int cellGroup_btnShowAnalytics = 2131230825;
			
			public const int cellGroup_collapseCell = 2131230826;
			
			public const int cellGroup_disconnectedUnitsIcon = 2131230827;
			
			public const int cellGroup_Disconnected_Text = 2131230815;
			
			public const int cellGroup_Header = 2131230816;
			
			public const int cellGroup_Icon = 2131230817;
			
			public const int cellGroup_idleUnitsIcon = 2131230828;
			
			public const int cellGroup_Idle_Text = 2131230818;
			
			public const int cellGroup_Layout = 2131230819;
			
			public const int cellGroup_liveBackground = 2131230829;
			
			public const int cellGroup_offUnitsIcon = 2131230830;
			
			public const int cellGroup_OFF_Text = 2131230820;
			
			public const int cellGroup_onUnitsIcon = 2131230831;
			
			public const int cellGroup_ON_Text = 2131230821;
			
			public const int cellGroup_paddingBackground = 2131230832;
			
			public const int cellGroup_paddingRounded = 2131230833;
			
			public const int cellGroup_SubHeader = 2131230822;
			
			public const int cellGroup_txtDisconnectedUnitsCount = 2131230834;
			
			public const int cellGroup_txtIdleUnitsCount = 2131230835;
			
			public const int cellGroup_txtOffUnitsCount = 2131230836;
			
			public const int cellGroup_txtOnUnitsCounts = 2131230837;
			
			public const int cellGroup_verticalFleetTreeLine = 2131230838;
			
			public const int cellHeaderLayout_base_base = 2131231399;
			
			public const int cellHeaderLayout_border_bottom = 2131231400;
			
			public const int cellHeaderLayout_container_top = 2131231401;
			
			public const int cellHeaderLayout_header = 2131231402;
			
			public const int cellHeaderLayout_icon = 2131231403;
			
			public const int cellHintLayout_base = 2131231404;
			
			public const int cellHintLayout_container = 2131231405;
			
			public const int cellHintLayout_imageView = 2131231406;
			
			public const int cellHintLayout_label = 2131231407;
			
			public const int cellHintLayout_line_horizontal = 2131231408;
			
			public const int cellHintLayout_thumb_line_top = 2131231409;
			
			public const int cellHint_Background = 2131230839;
			
			public const int cellHint_fullSeperator = 2131230844;
			
			public const int cellHint_halfSeperator = 2131230845;
			
			public const int cellHint_Icon = 2131230840;
			
			public const int cellHint_Layout = 2131230841;
			
			public const int cellHint_LayoutButton = 2131230842;
			
			public const int cellHint_Title = 2131230843;
			
			public const int cellListHeader_divider = 2131230849;
			
			public const int cellListHeader_Header = 2131230846;
			
			public const int cellListHeader_Icon = 2131230847;
			
			public const int cellListHeader_Layout = 2131230848;
			
			public const int cellListHeader_seperator = 2131230850;
			
			public const int cellLiveGauges_battareyVoltageGauge = 2131230851;
			
			public const int cellLiveGauges_batteryVoltageIcon = 2131230852;
			
			public const int cellLiveGauges_batteryVoltageLevel = 2131230853;
			
			public const int cellLiveGauges_batteryVoltageUnits = 2131230854;
			
			public const int cellLiveGauges_bottomBackground = 2131230855;
			
			public const int cellLiveGauges_cellIcon = 2131230856;
			
			public const int cellLiveGauges_cellLayout = 2131230857;
			
			public const int cellLiveGauges_fuelLevelGauge = 2131230858;
			
			public const int cellLiveGauges_fuelLevelIcon = 2131230859;
			
			public const int cellLiveGauges_fuelLevelLevel = 2131230860;
			
			public const int cellLiveGauges_fuelLevelUnits = 2131230861;
			
			public const int cellLiveGauges_iconOvalBackground = 2131230862;
			
			public const int cellLiveGauges_roundedCornersBackground = 2131230863;
			
			public const int cellLiveGauges_rpmGauge = 2131230864;
			
			public const int cellLiveGauges_rpmIcon = 2131230865;
			
			public const int cellLiveGauges_rpmLevel = 2131230866;
			
			public const int cellLiveGauges_rpmUnits = 2131230867;
			
			public const int cellLiveGauges_speedGauge = 2131230868;
			
			public const int cellLiveGauges_speedIcon = 2131230869;
			
			public const int cellLiveGauges_speedLevel = 2131230870;
			
			public const int cellLiveGauges_speedUnits = 2131230871;
			
			public const int cellLiveNoData_cellLayout = 2131230872;
			
			public const int cellLiveNoData_label = 2131230873;
			
			public const int cellLiveNoData_seperator = 2131230874;
			
			public const int cellMapTrip_cellDivider = 2131230877;
			
			public const int cellMapTrip_cellIcon = 2131230878;
			
			public const int cellMapTrip_decoratorLine = 2131230879;
			
			public const int cellMapTrip_layout = 2131230880;
			
			public const int cellMapTrip_map = 2131230881;
			
			public const int cellMapTrip_SubTitle = 2131230875;
			
			public const int cellMapTrip_Title = 2131230876;
			
			public const int cellMap_cellIcon = 2131230882;
			
			public const int cellMap_distance = 2131230883;
			
			public const int cellMap_endAddress = 2131230884;
			
			public const int cellMap_layout = 2131230885;
			
			public const int cellMap_map = 2131231410;
			
			public const int cellMap_mapFrame = 2131230886;
			
			public const int cellMap_seperator = 2131230887;
			
			public const int cellMap_startAddress = 2131230888;
			
			public const int cellMap_timeStamp = 2131230889;
			
			public const int cellUnitName_address = 2131230890;
			
			public const int cellUnitName_date = 2131230891;
			
			public const int cellUnitName_driverName = 2131230892;
			
			public const int cellUnitName_layout = 2131230893;
			
			public const int cellUnitName_unitName = 2131230894;
			
			public const int cellUnitSearch_alertsIcon = 2131230901;
			
			public const int cellUnitSearch_Alert_Text = 2131230895;
			
			public const int cellUnitSearch_barckground = 2131230902;
			
			public const int cellUnitSearch_batteryImg = 2131230903;
			
			public const int cellUnitSearch_batteryLevelUnits = 2131230904;
			
			public const int cellUnitSearch_colorPadding = 2131230905;
			
			public const int cellUnitSearch_fuelImg = 2131230906;
			
			public const int cellUnitSearch_fuelLevelUnits = 2131230907;
			
			public const int cellUnitSearch_Header = 2131230896;
			
			public const int cellUnitSearch_Icon = 2131230897;
			
			public const int cellUnitSearch_Layout = 2131230898;
			
			public const int cellUnitSearch_LayoutButton = 2131230899;
			
			public const int cellUnitSearch_paddingHalf = 2131230908;
			
			public const int cellUnitSearch_speedImg = 2131230909;
			
			public const int cellUnitSearch_speedUnits = 2131230910;
			
			public const int cellUnitSearch_SubHeader = 2131230900;
			
			public const int cellUnitSearch_txtDriverName = 2131230911;
			
			public const int cellUnitSearch_txtUnitBatteryLevel = 2131230912;
			
			public const int cellUnitSearch_txtUnitFuelLevel = 2131230913;
			
			public const int cellUnitSearch_txtUnitSpeed = 2131230914;
			
			public const int cellUnitSearch_txtUnitStatus = 2131230915;
			
			public const int cellUnitSearch_unitStatusIcon = 2131230916;
			
			public const int cellViewAllCollapsed_cellBodyFrame = 2131230917;
			
			public const int cellViewAllCollapsed_cellLayout = 2131230918;
			
			public const int cellViewAllCollapsed_icon = 2131230919;
			
			public const int cellViewAllCollapsed_label = 2131230920;
			
			public const int cellViewAllCollapsed_lowerSeperator = 2131230921;
			
			public const int cellViewAllCollapsed_upperSeperator = 2131230922;
			
			public const int cellViewAll_cellLayout = 2131230923;
			
			public const int cellViewAll_viewAllLabel = 2131230924;
			
			public const int center = 2131230925;
			
			public const int center_horizontal = 2131230926;
			
			public const int center_vertical = 2131230927;
			
			public const int checkbox = 2131230928;
			
			public const int chronometer = 2131230929;
			
			public const int clip_horizontal = 2131230930;
			
			public const int clip_vertical = 2131230931;
			
			public const int collapseActionView = 2131230932;
			
			public const int container = 2131230933;
			
			public const int content = 2131230934;
			
			public const int contentPanel = 2131230935;
			
			public const int coordinator = 2131230936;
			
			public const int CounterControl_lblCounter = 2131230722;
			
			public const int CounterControl_lblCurrency = 2131230723;
			
			public const int CTRL = 2131230721;
			
			public const int ctrlLineGraph_area = 2131230937;
			
			public const int ctrlLineGraph_bitmapImageView = 2131230938;
			
			public const int ctrlLineGraph_leftEdge = 2131230939;
			
			public const int ctrlLineGraph_leftEdgeCircle = 2131230940;
			
			public const int ctrlLineGraph_rightEdge = 2131230941;
			
			public const int ctrlLineGraph_rightEdgeCircle = 2131230942;
			
			public const int ctrlLineGraph_scale1 = 2131230943;
			
			public const int ctrlLineGraph_scale2 = 2131230944;
			
			public const int ctrlLineGraph_scale3 = 2131230945;
			
			public const int ctrlLineGraph_scale4 = 2131230946;
			
			public const int ctrlLineGraph_scale5 = 2131230947;
			
			public const int ctrlLineGraph_scale6 = 2131230948;
			
			public const int ctrlLineGraph_scale7 = 2131230949;
			
			public const int ctrlLineGraph_scale8 = 2131230950;
			
			public const int ctrlLineGraph_scale9 = 2131230951;
			
			public const int ctrlLineGraph_scroll = 2131230952;
			
			public const int custom = 2131230953;
			
			public const int customPanel = 2131230954;
			
			public const int dark = 2131230955;
			
			public const int decor_content_parent = 2131230956;
			
			public const int default_activity_button = 2131230957;
			
			public const int design_bottom_sheet = 2131230958;
			
			public const int design_menu_item_action_area = 2131230959;
			
			public const int design_menu_item_action_area_stub = 2131230960;
			
			public const int design_menu_item_text = 2131230961;
			
			public const int design_navigation_view = 2131230962;
			
			public const int disableHome = 2131230963;
			
			public const int divider1 = 2131231411;
			
			public const int divider2 = 2131231412;
			
			public const int divider3 = 2131231413;
			
			public const int editTextQuery = 2131231414;
			
			public const int edit_query = 2131230964;
			
			public const int end = 2131230965;
			
			public const int end_padder = 2131230966;
			
			public const int enterAlways = 2131230967;
			
			public const int enterAlwaysCollapsed = 2131230968;
			
			public const int exitUntilCollapsed = 2131230969;
			
			public const int expanded_menu = 2131230971;
			
			public const int expand_activities_button = 2131230970;
			
			public const int fill = 2131230972;
			
			public const int filled = 2131230975;
			
			public const int fill_horizontal = 2131230973;
			
			public const int fill_vertical = 2131230974;
			
			public const int @fixed = 2131230976;
			
			public const int forever = 2131230977;
			
			public const int fragLiveMap_barLayoutApp = 2131231415;
			
			public const int fragLiveMap_barLayoutApp_tbl = 2131231416;
			
			public const int fragLiveMap_gaugesLayout = 2131231417;
			
			public const int fragLiveMap_gaugesRecView = 2131231418;
			
			public const int fragLiveMap_liveLayout = 2131231419;
			
			public const int fragLiveMap_liveRecView = 2131231420;
			
			public const int fragLiveMap_lockUnit = 2131231421;
			
			public const int fragLiveMap_map = 2131231422;
			
			public const int fragLiveMap_nonSelectedArea = 2131231423;
			
			public const int fragLiveMap_toggle = 2131231424;
			
			public const int frgAnalytics_appBarLayout = 2131230978;
			
			public const int frgAnalytics_btnSaved = 2131230979;
			
			public const int frgAnalytics_btnSpent = 2131230980;
			
			public const int frgAnalytics_collapsingToolbarLayout = 2131230981;
			
			public const int frgAnalytics_fifthFooterBackground = 2131230982;
			
			public const int frgAnalytics_firstFooterBackground = 2131230983;
			
			public const int frgAnalytics_footer_background = 2131230984;
			
			public const int frgAnalytics_footer_fifthIcon = 2131230985;
			
			public const int frgAnalytics_footer_fifthText1 = 2131230986;
			
			public const int frgAnalytics_footer_fifthText2 = 2131230987;
			
			public const int frgAnalytics_footer_fifthValue = 2131230988;
			
			public const int frgAnalytics_footer_firstIcon = 2131230989;
			
			public const int frgAnalytics_footer_firstText1 = 2131230990;
			
			public const int frgAnalytics_footer_firstValue = 2131230991;
			
			public const int frgAnalytics_footer_fourthIcon = 2131230992;
			
			public const int frgAnalytics_footer_fourthText1 = 2131230993;
			
			public const int frgAnalytics_footer_fourthText2 = 2131230994;
			
			public const int frgAnalytics_footer_fourthValue = 2131230995;
			
			public const int frgAnalytics_footer_secondIcon = 2131230996;
			
			public const int frgAnalytics_footer_secondText1 = 2131230997;
			
			public const int frgAnalytics_footer_secondText2 = 2131230998;
			
			public const int frgAnalytics_footer_secondValue = 2131230999;
			
			public const int frgAnalytics_footer_thirdIcon = 2131231000;
			
			public const int frgAnalytics_footer_thirdText1 = 2131231001;
			
			public const int frgAnalytics_footer_thirdText2 = 2131231002;
			
			public const int frgAnalytics_footer_thirdValue = 2131231003;
			
			public const int frgAnalytics_fourthFooterBackground = 2131231004;
			
			public const int frgAnalytics_gauges_left = 2131231005;
			
			public const int frgAnalytics_gauges_leftCounter = 2131231006;
			
			public const int frgAnalytics_gauges_leftIcon = 2131231007;
			
			public const int frgAnalytics_gauges_leftText = 2131231008;
			
			public const int frgAnalytics_gauges_right = 2131231009;
			
			public const int frgAnalytics_gauges_rightCounter = 2131231010;
			
			public const int frgAnalytics_gauges_rightIcon = 2131231011;
			
			public const int frgAnalytics_gauges_rightText = 2131231012;
			
			public const int frgAnalytics_gauges_top = 2131231013;
			
			public const int frgAnalytics_gauges_topCounter = 2131231014;
			
			public const int frgAnalytics_gauges_topIcon = 2131231015;
			
			public const int frgAnalytics_gauges_topText = 2131231016;
			
			public const int frgAnalytics_imgComingSoon = 2131231017;
			
			public const int frgAnalytics_layoutComingSoon = 2131231018;
			
			public const int frgAnalytics_lineGraph = 2131231019;
			
			public const int frgAnalytics_list = 2131231020;
			
			public const int frgAnalytics_parentNestedScrollView = 2131231021;
			
			public const int frgAnalytics_recyclerView = 2131231022;
			
			public const int frgAnalytics_secondFooterBackground = 2131231023;
			
			public const int frgAnalytics_secondSeperator = 2131231024;
			
			public const int frgAnalytics_thirdFooterBackground = 2131231025;
			
			public const int frgAnalytics_txtComingSoon = 2131231026;
			
			public const int frgAnalytics_txtComingSoon2 = 2131231027;
			
			public const int frgAnalytics_txtExpected = 2131231028;
			
			public const int frgAnalytics_txtExpectedAmount = 2131231029;
			
			public const int frgAnalytics_txtSaved = 2131231030;
			
			public const int frgAnalytics_txtSavedAmount = 2131231031;
			
			public const int frgAssetEvents_img = 2131231032;
			
			public const int frgAssetEvents_list = 2131231033;
			
			public const int frgAssetEvents_recyclerView = 2131231034;
			
			public const int frgAssetEvents_text = 2131231035;
			
			public const int frgDashboardMap_appBarLayout = 2131231036;
			
			public const int frgDashboardMap_parentNestedScrollView = 2131231037;
			
			public const int frgHome_BtnSos = 2131231038;
			
			public const int frgHome_disciplineGauge = 2131231061;
			
			public const int frgHome_DisciplineGauge = 2131231425;
			
			public const int frgHome_DisciplineGaugeImg = 2131231039;
			
			public const int frgHome_DisciplineGaugeTitle = 2131231040;
			
			public const int frgHome_DisciplineGaugeValue = 2131231041;
			
			public const int frgHome_distanceImg = 2131231062;
			
			public const int frgHome_DistanceImg = 2131231426;
			
			public const int frgHome_distanceText = 2131231063;
			
			public const int frgHome_DistanceTitle = 2131231042;
			
			public const int frgHome_distanceUnits = 2131231064;
			
			public const int frgHome_DistanceValue = 2131231043;
			
			public const int frgHome_drivingGauge = 2131231065;
			
			public const int frgHome_DrivingGauge = 2131231427;
			
			public const int frgHome_DrivingGaugeImg = 2131231044;
			
			public const int frgHome_DrivingGaugeTitle = 2131231045;
			
			public const int frgHome_DrivingGaugeValue = 2131231046;
			
			public const int frgHome_drivingImg = 2131231066;
			
			public const int frgHome_DrivingTimeText = 2131231047;
			
			public const int frgHome_DrivingTitle = 2131231048;
			
			public const int frgHome_drivingUnits = 2131231067;
			
			public const int frgHome_DrivingValue = 2131231049;
			
			public const int frgHome_fuelImg = 2131231068;
			
			public const int frgHome_FuelText = 2131231050;
			
			public const int frgHome_FuelTitle = 2131231051;
			
			public const int frgHome_fuelUnits = 2131231428;
			
			public const int frgHome_FuelUnits = 2131231052;
			
			public const int frgHome_FuelValue = 2131231053;
			
			public const int frgHome_idleImg = 2131231069;
			
			public const int frgHome_IdleTimeText = 2131231054;
			
			public const int frgHome_IdleTitle = 2131231055;
			
			public const int frgHome_idleUnits = 2131231070;
			
			public const int frgHome_IdleValue = 2131231056;
			
			public const int frgHome_productivityGauge = 2131231071;
			
			public const int frgHome_ProductivityGauge = 2131231429;
			
			public const int frgHome_ProductivityGaugeImg = 2131231057;
			
			public const int frgHome_ProductivityGaugeTitle = 2131231058;
			
			public const int frgHome_ProductivityGaugeValue = 2131231059;
			
			public const int frgHome_TimePeriod = 2131231060;
			
			public const int frgImmobilize_btnImmobilized = 2131231072;
			
			public const int frgImmobilize_btnMobilized = 2131231073;
			
			public const int frgImmobilize_mobilizedStatusIcon = 2131231074;
			
			public const int frgImmobilize_unitIcon = 2131231075;
			
			public const int frgImmobilize_unitName = 2131231076;
			
			public const int frgLiveMap_gaugesLayout = 2131231077;
			
			public const int frgLiveMap_gaugesList = 2131231078;
			
			public const int frgLiveMap_gaugesRecyclerView = 2131231079;
			
			public const int frgLiveMap_list = 2131231080;
			
			public const int frgLiveMap_lockMapOnUnit = 2131231081;
			
			public const int frgLiveMap_map = 2131231082;
			
			public const int frgLiveMap_mapLayout = 2131231083;
			
			public const int frgLiveMap_recyclerView = 2131231084;
			
			public const int frgLiveMap_toggleButton = 2131231085;
			
			public const int frgWelcomeAnalytics_circleFrame = 2131231086;
			
			public const int frgWelcomeAnalytics_clapLines = 2131231087;
			
			public const int frgWelcomeAnalytics_divider = 2131231088;
			
			public const int frgWelcomeAnalytics_leftHand = 2131231089;
			
			public const int frgWelcomeAnalytics_phone = 2131231090;
			
			public const int frgWelcomeAnalytics_pointingHand = 2131231091;
			
			public const int frgWelcomeAnalytics_rightHand = 2131231092;
			
			public const int frgWelcomeAnalytics_rightNavigationArrow = 2131231093;
			
			public const int frgWelcomeAnalytics_rightNavigationArrowBackground = 2131231094;
			
			public const int frgWelcomeAnalytics_scoreAdjective = 2131231095;
			
			public const int frgWelcomeAnalytics_scoreResult = 2131231096;
			
			public const int frgWelcomeAnalytics_unitName = 2131231097;
			
			public const int frgWelcomeAnalytics_welcomeLabel = 2131231098;
			
			public const int FUNCTION = 2131230724;
			
			public const int ghost_view = 2131231099;
			
			public const int graphDateLabel0 = 2131231430;
			
			public const int graphDateLabel1 = 2131231431;
			
			public const int graphDateLabel2 = 2131231432;
			
			public const int graphDateLabel3 = 2131231433;
			
			public const int graphDateLabel4 = 2131231434;
			
			public const int graphDateLabel5 = 2131231435;
			
			public const int graphDateLabel6 = 2131231436;
			
			public const int graphDateLabel7 = 2131231437;
			
			public const int graphDateLabel8 = 2131231438;
			
			public const int graphImg = 2131231439;
			
			public const int graphScrollingView = 2131231440;
			
			public const int group_divider = 2131231100;
			
			public const int home = 2131231101;
			
			public const int homeAsUp = 2131231102;
			
			public const int hybrid = 2131231103;
			
			public const int icon = 2131231104;
			
			public const int icon_group = 2131231105;
			
			public const int icon_only = 2131231106;
			
			public const int ifRoom = 2131231107;
			
			public const int image = 2131231108;
			
			public const int imageButtonActive = 2131231441;
			
			public const int imageButtonDisconnected = 2131231442;
			
			public const int imageButtonOff = 2131231443;
			
			public const int imageView1 = 2131231109;
			
			public const int imgSandWatch = 2131231444;
			
			public const int imgView_cellMap_startIcon = 2131231445;
			
			public const int imgView_gauges_fuel = 2131231446;
			
			public const int imgView_gauges_fuel_value = 2131231447;
			
			public const int imgView_gauges_RPM = 2131231448;
			
			public const int imgView_gauges_speed = 2131231449;
			
			public const int imgView_gauges_status = 2131231450;
			
			public const int imgView_gauges_voltage = 2131231451;
			
			public const int imgView_gauges_voltage_value = 2131231452;
			
			public const int imgView_liveNoData_separator = 2131231453;
			
			public const int img_cellMap_divider = 2131231454;
			
			public const int img_color_options = 2131231455;
			
			public const int img_gauges_fuel_bd_icon = 2131231456;
			
			public const int img_gauges_RPM_bd_icon = 2131231457;
			
			public const int img_gauges_speed_bd_icon = 2131231458;
			
			public const int img_gauges_status_bd = 2131231459;
			
			public const int img_gauges_status_icon = 2131231460;
			
			public const int img_gauges_voltage_bd_icon = 2131231461;
			
			public const int img_logout = 2131231462;
			
			public const int img_RingAnimationcircle = 2131231463;
			
			public const int img_settings_background = 2131231464;
			
			public const int info = 2131231110;
			
			public const int italic = 2131231111;
			
			public const int item_touch_helper_previous_elevation = 2131231112;
			
			public const int labeled = 2131231113;
			
			public const int largeLabel = 2131231114;
			
			public const int layout_filter = 2131231465;
			
			public const int layout_frag_Main = 2131231466;
			
			public const int layout_fraLiveMap = 2131231467;
			
			public const int layout_nav_alets = 2131231468;
			
			public const int layout_nav_home = 2131231469;
			
			public const int layout_nav_immobilize = 2131231470;
			
			public const int layout_nav_panel = 2131231471;
			
			public const int layout_nav_trips = 2131231472;
			
			public const int layout_seperator_line = 2131231473;
			
			public const int left = 2131231115;
			
			public const int leftAreaBoundary = 2131231474;
			
			public const int leftAreaDot = 2131231475;
			
			public const int light = 2131231116;
			
			public const int line1 = 2131231117;
			
			public const int line3 = 2131231118;
			
			public const int linLay_cellMap_framework = 2131231476;
			
			public const int linLay_cellViewAll_framework = 2131231477;
			
			public const int linLay_gauges_framework = 2131231478;
			
			public const int linLay_gauges_header = 2131231479;
			
			public const int linLay_liveNoData_framework = 2131231480;
			
			public const int linLay_unitName_framework = 2131231481;
			
			public const int listMode = 2131231119;
			
			public const int list_item = 2131231120;
			
			public const int mainLayout = 2131231482;
			
			public const int masked = 2131231121;
			
			public const int media_actions = 2131231122;
			
			public const int message = 2131231123;
			
			public const int META = 2131230725;
			
			public const int middle = 2131231124;
			
			public const int mini = 2131231125;
			
			public const int mtrl_child_content_container = 2131231126;
			
			public const int mtrl_internal_children_alpha_tag = 2131231127;
			
			public const int multiply = 2131231128;
			
			public const int navigation_header_container = 2131231129;
			
			public const int nav_alets = 2131231483;
			
			public const int nav_home = 2131231484;
			
			public const int nav_immobilize = 2131231485;
			
			public const int nav_trips = 2131231486;
			
			public const int never = 2131231130;
			
			public const int none = 2131231131;
			
			public const int normal = 2131231132;
			
			public const int notification_background = 2131231133;
			
			public const int notification_main_column = 2131231134;
			
			public const int notification_main_column_container = 2131231135;
			
			public const int outline = 2131231136;
			
			public const int parallax = 2131231137;
			
			public const int parentPanel = 2131231138;
			
			public const int parent_matrix = 2131231139;
			
			public const int pin = 2131231140;
			
			public const int prlHamburgerButton = 2131231487;
			
			public const int prlPleaseWaitOn = 2131231488;
			
			public const int progressView = 2131231489;
			
			public const int progress_bar = 2131231490;
			
			public const int progress_circular = 2131231141;
			
			public const int progress_horizontal = 2131231142;
			
			public const int r1 = 2131231143;
			
			public const int r10 = 2131231144;
			
			public const int r11 = 2131231145;
			
			public const int r12 = 2131231146;
			
			public const int r2 = 2131231147;
			
			public const int r3 = 2131231148;
			
			public const int r4 = 2131231149;
			
			public const int r5 = 2131231150;
			
			public const int r6 = 2131231151;
			
			public const int r7 = 2131231152;
			
			public const int r8 = 2131231153;
			
			public const int r9 = 2131231154;
			
			public const int radio = 2131231155;
			
			public const int recView = 2131231491;
			
			public const int right = 2131231156;
			
			public const int rightAreaBoundary = 2131231492;
			
			public const int rightAreaDot = 2131231493;
			
			public const int right_icon = 2131231157;
			
			public const int right_side = 2131231158;
			
			public const int rowFrameLayout = 2131231494;
			
			public const int satellite = 2131231159;
			
			public const int save_image_matrix = 2131231160;
			
			public const int save_non_transition_alpha = 2131231161;
			
			public const int save_scale_type = 2131231162;
			
			public const int screen = 2131231163;
			
			public const int scroll = 2131231164;
			
			public const int scrollable = 2131231168;
			
			public const int scrollIndicatorDown = 2131231165;
			
			public const int scrollIndicatorUp = 2131231166;
			
			public const int scrollView = 2131231167;
			
			public const int searchQuery = 2131231495;
			
			public const int searchSeparator = 2131231496;
			
			public const int searchUnitCell_Alert = 2131231497;
			
			public const int searchView = 2131231498;
			
			public const int search_badge = 2131231169;
			
			public const int search_bar = 2131231170;
			
			public const int search_button = 2131231171;
			
			public const int search_close_btn = 2131231172;
			
			public const int search_edit_frame = 2131231173;
			
			public const int search_go_btn = 2131231174;
			
			public const int search_mag_icon = 2131231175;
			
			public const int search_plate = 2131231176;
			
			public const int search_src_text = 2131231177;
			
			public const int search_voice_btn = 2131231178;
			
			public const int selected = 2131231180;
			
			public const int select_dialog_listview = 2131231179;
			
			public const int SHIFT = 2131230726;
			
			public const int shortcut = 2131231181;
			
			public const int showCustom = 2131231182;
			
			public const int showHome = 2131231183;
			
			public const int showTitle = 2131231184;
			
			public const int SimpleListAdapter_Layout = 2131230728;
			
			public const int SimpleListAdapter_TextView = 2131230729;
			
			public const int smallLabel = 2131231185;
			
			public const int snackbar_action = 2131231186;
			
			public const int snackbar_text = 2131231187;
			
			public const int snap = 2131231188;
			
			public const int snapMargins = 2131231189;
			
			public const int spacer = 2131231190;
			
			public const int spiner = 2131231499;
			
			public const int split_action_bar = 2131231191;
			
			public const int src_atop = 2131231192;
			
			public const int src_in = 2131231193;
			
			public const int src_over = 2131231194;
			
			public const int standard = 2131231195;
			
			public const int start = 2131231196;
			
			public const int status_bar_latest_event_content = 2131231197;
			
			public const int stretch = 2131231198;
			
			public const int submenuarrow = 2131231199;
			
			public const int submit_area = 2131231200;
			
			public const int SYM = 2131230727;
			
			public const int tabMode = 2131231201;
			
			public const int tag_transition_group = 2131231202;
			
			public const int tag_unhandled_key_event_manager = 2131231203;
			
			public const int tag_unhandled_key_listeners = 2131231204;
			
			public const int terrain = 2131231205;
			
			public const int test = 2131231206;
			
			public const int TestView1 = 2131231500;
			
			public const int TestView10 = 2131231501;
			
			public const int TestView11 = 2131231502;
			
			public const int TestView12 = 2131231503;
			
			public const int TestView2 = 2131231504;
			
			public const int TestView3 = 2131231505;
			
			public const int TestView4 = 2131231506;
			
			public const int TestView5 = 2131231507;
			
			public const int TestView6 = 2131231508;
			
			public const int TestView7 = 2131231509;
			
			public const int TestView8 = 2131231510;
			
			public const int TestView9 = 2131231511;
			
			public const int TestViewV1 = 2131231512;
			
			public const int TestViewV10 = 2131231513;
			
			public const int TestViewV11 = 2131231514;
			
			public const int TestViewV12 = 2131231515;
			
			public const int TestViewV2 = 2131231516;
			
			public const int TestViewV3 = 2131231517;
			
			public const int TestViewV4 = 2131231518;
			
			public const int TestViewV5 = 2131231519;
			
			public const int TestViewV6 = 2131231520;
			
			public const int TestViewV7 = 2131231521;
			
			public const int TestViewV8 = 2131231522;
			
			public const int TestViewV9 = 2131231523;
			
			public const int text = 2131231207;
			
			public const int text2 = 2131231208;
			
			public const int textinput_counter = 2131231213;
			
			public const int textinput_error = 2131231214;
			
			public const int textinput_helper_text = 2131231215;
			
			public const int textSpacerNoButtons = 2131231209;
			
			public const int textSpacerNoTitle = 2131231210;
			
			public const int textStart = 2131231211;
			
			public const int textView_filter = 2131231524;
			
			public const int text_input_password_toggle = 2131231212;
			
			public const int time = 2131231216;
			
			public const int title = 2131231217;
			
			public const int titleDividerNoCustom = 2131231218;
			
			public const int title_template = 2131231219;
			
			public const int togBtnFleet = 2131231525;
			
			public const int toolbar = 2131231220;
			
			public const int top = 2131231221;
			
			public const int topPanel = 2131231222;
			
			public const int touch_outside = 2131231223;
			
			public const int transition_current_scene = 2131231224;
			
			public const int transition_layout_save = 2131231225;
			
			public const int transition_position = 2131231226;
			
			public const int transition_scene_layoutid_cache = 2131231227;
			
			public const int transition_transform = 2131231228;
			
			public const int txtAgreementText = 2131231526;
			
			public const int txtBanner = 2131231527;
			
			public const int txtConnecting = 2131231528;
			
			public const int txtGrid1 = 2131231529;
			
			public const int txtGrid10 = 2131231530;
			
			public const int txtGrid11 = 2131231531;
			
			public const int txtGrid12 = 2131231532;
			
			public const int txtGrid13 = 2131231533;
			
			public const int txtGrid14 = 2131231534;
			
			public const int txtGrid15 = 2131231535;
			
			public const int txtGrid16 = 2131231536;
			
			public const int txtGrid17 = 2131231537;
			
			public const int txtGrid18 = 2131231538;
			
			public const int txtGrid19 = 2131231539;
			
			public const int txtGrid2 = 2131231540;
			
			public const int txtGrid20 = 2131231541;
			
			public const int txtGrid21 = 2131231542;
			
			public const int txtGrid22 = 2131231543;
			
			public const int txtGrid23 = 2131231544;
			
			public const int txtGrid24 = 2131231545;
			
			public const int txtGrid3 = 2131231546;
			
			public const int txtGrid4 = 2131231547;
			
			public const int txtGrid5 = 2131231548;
			
			public const int txtGrid6 = 2131231549;
			
			public const int txtGrid7 = 2131231550;
			
			public const int txtGrid8 = 2131231551;
			
			public const int txtGrid9 = 2131231552;
			
			public const int txtPleaseWait = 2131231553;
			
			public const int txt_30_day = 2131231554;
			
			public const int txt_7_day = 2131231555;
			
			public const int txt_cellMap_duration = 2131231556;
			
			public const int txt_cellMap_endLocation = 2131231557;
			
			public const int txt_cellMap_startLocation = 2131231558;
			
			public const int txt_cellMap_startTime = 2131231559;
			
			public const int txt_cellViewAll_label = 2131231560;
			
			public const int txt_fleet_title = 2131231561;
			
			public const int txt_gauges_fuel_unit = 2131231562;
			
			public const int txt_gauges_RPM = 2131231563;
			
			public const int txt_gauges_RPM_unit = 2131231564;
			
			public const int txt_gauges_speed = 2131231565;
			
			public const int txt_gauges_speed_unit = 2131231566;
			
			public const int txt_gauges_volatage_unit = 2131231567;
			
			public const int txt_liveNoData_label = 2131231568;
			
			public const int txt_logout = 2131231569;
			
			public const int txt_unitAddress = 2131231570;
			
			public const int txt_unitName = 2131231571;
			
			public const int txt_unitName_driver = 2131231572;
			
			public const int txt_unitName_timestamp = 2131231573;
			
			public const int uniform = 2131231229;
			
			public const int unlabeled = 2131231230;
			
			public const int up = 2131231231;
			
			public const int useLogo = 2131231232;
			
			public const int viewAccountOK_layout = 2131231233;
			
			public const int viewAccountOk_Loader = 2131231234;
			
			public const int viewAccountOk_txtTopLabel = 2131231235;
			
			public const int viewAccountSettings_btnBack = 2131231237;
			
			public const int viewAccountSettings_btnForward = 2131231238;
			
			public const int viewAccountSettings_btnNext = 2131231239;
			
			public const int viewAccountSettings_editTextLanguage = 2131231240;
			
			public const int viewAccountSettings_editTextOrganization = 2131231241;
			
			public const int viewAccountSettings_editTextProvider = 2131231242;
			
			public const int viewAccountSettings_imgLoader = 2131231243;
			
			public const int viewAccountSettings_labelLanguage = 2131231244;
			
			public const int viewAccountSettings_labelOrganization = 2131231245;
			
			public const int viewAccountSettings_labelProvider = 2131231246;
			
			public const int viewAccountSettings_Relativelayout = 2131231236;
			
			public const int viewAccountSettings_txtTopLabel = 2131231247;
			
			public const int viewForceLogin_BtnDismiss = 2131231248;
			
			public const int viewForceLogin_BtnUpdate = 2131231249;
			
			public const int viewForceLogin_ImgPerson = 2131231250;
			
			public const int viewForceLogin_labelTxtMsg = 2131231251;
			
			public const int viewList_appBarLayout = 2131231252;
			
			public const int viewList_customToolbar = 2131231253;
			
			public const int viewList_customToolbarExpanded = 2131231254;
			
			public const int viewList_editTextSearch = 2131231255;
			
			public const int viewList_imgSearchIcon = 2131231256;
			
			public const int viewList_scroll = 2131231257;
			
			public const int viewList_toolbar = 2131231258;
			
			public const int viewList_viewList = 2131231259;
			
			public const int viewLogin_btnLogin = 2131231261;
			
			public const int viewLogin_editTextPassword = 2131231262;
			
			public const int viewLogin_editTextPasswordInvalid = 2131231263;
			
			public const int viewLogin_editTextUsername = 2131231264;
			
			public const int viewLogin_editTextUsernameInvalid = 2131231265;
			
			public const int viewLogin_imgLoader = 2131231266;
			
			public const int viewLogin_imgLogo = 2131231267;
			
			public const int viewLogin_labelForgotPassword = 2131231268;
			
			public const int viewLogin_labelPassword = 2131231269;
			
			public const int viewLogin_labelUsername = 2131231270;
			
			public const int viewLogin_labelVersion = 2131231271;
			
			public const int viewLogin_Relativelayout = 2131231260;
			
			public const int viewMainFrame_appBarLayout = 2131231273;
			
			public const int viewMainFrame_bodyViewPager = 2131231274;
			
			public const int viewMainFrame_bottomBorder = 2131231275;
			
			public const int viewMainFrame_bottomNav = 2131231276;
			
			public const int viewMainFrame_bottomNavButton1 = 2131231277;
			
			public const int viewMainFrame_bottomNavButton2 = 2131231278;
			
			public const int viewMainFrame_bottomNavButton3 = 2131231279;
			
			public const int viewMainFrame_bottomNavButton4 = 2131231280;
			
			public const int viewMainFrame_bottomNavMenu1 = 2131231281;
			
			public const int viewMainFrame_bottomNavMenu2 = 2131231282;
			
			public const int viewMainFrame_bottomNavMenu3 = 2131231283;
			
			public const int viewMainFrame_bottomNavMenu4 = 2131231284;
			
			public const int viewMainFrame_btnSandwatch = 2131231285;
			
			public const int viewMainFrame_btnScreen = 2131231286;
			
			public const int viewMainFrame_btnSearch = 2131231287;
			
			public const int viewMainFrame_btnSettings = 2131231288;
			
			public const int viewMainFrame_btnSettingsIcon = 2131231289;
			
			public const int viewMainFrame_btnSeven = 2131231290;
			
			public const int viewMainFrame_btnThirty = 2131231291;
			
			public const int viewMainFrame_btnThreeDots = 2131231292;
			
			public const int viewMainFrame_grid = 2131231293;
			
			public const int viewMainFrame_imgSandwatch = 2131231294;
			
			public const int viewMainFrame_imgSearchIcon = 2131231295;
			
			public const int viewMainFrame_imgSelectedAsset = 2131231296;
			
			public const int viewMainFrame_imgThreeDots = 2131231297;
			
			public const int viewMainFrame_mainManageAndAlertsFrmae = 2131231298;
			
			public const int viewMainFrame_mainMapFrame = 2131231299;
			
			public const int viewMainFrame_openTimeSpanSeven = 2131231300;
			
			public const int viewMainFrame_openTimeSpanThirty = 2131231301;
			
			public const int viewMainFrame_popupBackground = 2131231302;
			
			public const int viewMainFrame_popupBlackBackground = 2131231303;
			
			public const int viewMainFrame_popupCaption = 2131231304;
			
			public const int viewMainFrame_progressBarAnim = 2131231305;
			
			public const int viewMainFrame_RelativePopup = 2131231272;
			
			public const int viewMainFrame_relativeToolbarLayout = 2131231306;
			
			public const int viewMainFrame_settings = 2131231307;
			
			public const int viewMainFrame_settingsText = 2131231308;
			
			public const int viewMainFrame_toolbarTitle = 2131231309;
			
			public const int ViewPager_Analytics = 2131231574;
			
			public const int viewPermissions_btnGotIt = 2131231310;
			
			public const int viewPermissions_linkMoreInfo = 2131231311;
			
			public const int viewPopup_progressBar = 2131231312;
			
			public const int viewPopup_txtCaption = 2131231313;
			
			public const int viewSearchListItem_extended_extraText = 2131231314;
			
			public const int viewSearchListItem_extended_frame = 2131231315;
			
			public const int viewSearchListItem_extended_id = 2131231316;
			
			public const int viewSearchListItem_extended_txtName = 2131231317;
			
			public const int viewSearchListItem_extended_type = 2131231318;
			
			public const int viewSearch_btnApplyFilter = 2131231321;
			
			public const int viewSearch_btnFilterActiveUnits = 2131231322;
			
			public const int viewSearch_btnFilterDisconnectedUnits = 2131231323;
			
			public const int viewSearch_btnFilterOffUnits = 2131231324;
			
			public const int viewSearch_btnFilters = 2131231325;
			
			public const int viewSearch_btnScreen = 2131231326;
			
			public const int viewSearch_CancelFilterButton = 2131231319;
			
			public const int viewSearch_cancelFilterHoverButton = 2131231327;
			
			public const int viewSearch_customToolbar = 2131231328;
			
			public const int viewSearch_editTextSearch = 2131231329;
			
			public const int viewSearch_filterFleets = 2131231330;
			
			public const int viewSearch_filterGroups = 2131231331;
			
			public const int viewSearch_filterSeperator0 = 2131231332;
			
			public const int viewSearch_filterSeperator1 = 2131231333;
			
			public const int viewSearch_filterSeperator2 = 2131231334;
			
			public const int viewSearch_filterUnits = 2131231335;
			
			public const int viewSearch_frame = 2131231336;
			
			public const int viewSearch_id = 2131231337;
			
			public const int viewSearch_imgFilterActive = 2131231338;
			
			public const int viewSearch_imgFilterActiveUnits = 2131231339;
			
			public const int viewSearch_imgFilterDisconnected = 2131231340;
			
			public const int viewSearch_imgFilterDisconnectedUnits = 2131231341;
			
			public const int viewSearch_imgFilterOff = 2131231342;
			
			public const int viewSearch_imgFilterOffUnits = 2131231343;
			
			public const int viewSearch_imgFilters = 2131231344;
			
			public const int viewSearch_recyclerView = 2131231345;
			
			public const int viewSearch_Seperator = 2131231320;
			
			public const int viewSearch_textViewGapFiller = 2131231346;
			
			public const int viewSearch_textViewOrientation = 2131231347;
			
			public const int viewSearch_textViewSearch = 2131231348;
			
			public const int viewSearch_txtFilterBy = 2131231349;
			
			public const int viewSearch_txtName = 2131231350;
			
			public const int viewSearch_type = 2131231351;
			
			public const int viewSplash_poweredBy = 2131231353;
			
			public const int viewSplash_progressBar = 2131231354;
			
			public const int viewSplash_Relative = 2131231352;
			
			public const int viewSplash_txtConntecting = 2131231355;
			
			public const int viewSplash_watermark = 2131231356;
			
			public const int viewTempLogin_btnBack = 2131231358;
			
			public const int viewTempLogin_btnLogin = 2131231359;
			
			public const int viewTempLogin_editTextPassword = 2131231360;
			
			public const int viewTempLogin_editTextPasswordInvalid = 2131231361;
			
			public const int viewTempLogin_editTextUsername = 2131231362;
			
			public const int viewTempLogin_editTextUsernameInvalid = 2131231363;
			
			public const int viewTempLogin_imgLoader = 2131231364;
			
			public const int viewTempLogin_imgLogo = 2131231365;
			
			public const int viewTempLogin_labelPassword = 2131231366;
			
			public const int viewTempLogin_labelUsername = 2131231367;
			
			public const int viewTempLogin_Relativelayout = 2131231357;
			
			public const int viewTempLogin_txtAutoLogin = 2131231368;
			
			public const int view_offset_helper = 2131231369;
			
			public const int visible = 2131231370;
			
			public const int wide = 2131231371;
			
			public const int withText = 2131231372;
			
			public const int wrap_content = 2131231373;
			
			public const int zoneText = 2131231575;
		}
		
		public partial class Layout {
			
			public const int cellAlertLayout = 2131427328;
			
			public const int cellHintLayout = 2131427329;
			
			public const int cellListHeaderLayout = 2131427330;
			
			public const int cellLiveGauges = 2131427331;
			
			public const int cellLiveNoData = 2131427332;
			
			public const int cellMap = 2131427333;
			
			public const int cellUnitName = 2131427334;
			
			public const int cellviewall = 2131427335;
			
			public const int cellViewAllCollapsed = 2131427336;
			
			public const int frgAnalytics = 2131427337;
			
			public const int frgAssetEvents = 2131427338;
			
			public const int frgLiveMap = 2131427339;
			
			public const int frgWelcomeAnalytics = 2131427340;
			
			public const int frg_Home = 2131427341;
			
			public const int frg_Immobilize = 2131427342;
			
			public const int searchFleetCell_Layout = 2131427343;
			
			public const int searchGroupCell_Layout = 2131427344;
			
			public const int searchUnitCell_Layout = 2131427345;
			
			public const int trx_linegraph = 2131427346;
			
			public const int trx_permissions = 2131427347;
			
			public const int trx_splash = 2131427348;
			
			public const int viewForceUpgrade = 2131427349;
			
			public const int viewLogin = 2131427350;
			
			public const int viewMainFrame = 2131427351;
			
			public const int viewSearchNew = 2131427352;
		}
		
		public partial class Mipmap {
			
			public const int icon = 2131558400;
		}
		
		public partial class String {
			
			public const int app_name = 2131689472;
			
			public const int dialog_exitApplicationMessage = 2131689473;
			
			public const int dialog_message = 2131689474;
			
			public const int dialog_no = 2131689475;
			
			public const int dialog_yes = 2131689476;
			
			public const int frgHome_SosSendFail = 2131689477;
			
			public const int frgHome_SosSendSuccess = 2131689478;
			
			public const int frgImmobilize_immobilizedAlertMessage = 2131689479;
			
			public const int frgImmobilize_immobilizedApproved = 2131689480;
			
			public const int frgImmobilize_immobilizedRefused = 2131689481;
			
			public const int frgImmobilize_mobilizedAlertMessage = 2131689482;
			
			public const int frgWelcomeAnalytics_needImprovement = 2131689483;
			
			public const int frgWelcomeAnalytics_poor = 2131689484;
			
			public const int frgWelcomeAnalytics_verygood = 2131689485;
			
			public const int frgWelcomeAnalytics_welldone = 2131689486;
			
			public const int frgWelcomeAnalytics_yourScore = 2131689487;
			
			public const int general_No = 2131689488;
			
			public const int general_Yes = 2131689489;
			
			public const int livemap_no_active_trips = 2131689490;
			
			public const int pinStatus_Disconnected = 2131689491;
			
			public const int pinStatus_Driving = 2131689492;
			
			public const int pinStatus_Idle = 2131689493;
			
			public const int pinStatus_NBOL_moving = 2131689494;
			
			public const int pinStatus_On = 2131689495;
			
			public const int talnotecoli_trip = 2131689496;
			
			public const int title_dashboard_viewAll = 2131689497;
			
			public const int title_dashboard_viewLess = 2131689498;
		}
		
		public partial class Style {
			
			public const int AppCompatAlertDialogStyle = 2131755008;
			
			public const int Hamburger = 2131755009;
		}
	}
}
#pragma warning restore 1591
