/*
 * Keeps one lazily decoded Bitmap per drawable resource and exposes each as a static read-only
 * property. Each getter checks its private static backing field. Only when that field is null does
 * it decode the matching Resource.Drawable entry with BitmapFactory.DecodeResource, using the
 * Resources of clsApplication.AppContext, then stores and returns the result. Later reads hand
 * back that same Bitmap object, so all callers share one instance per image and the decode cost is
 * paid once. clsApplication.AppContext must be available before the first read of any property. No
 * member of the class clears, replaces or recycles a cached bitmap.
 */
using Android.Graphics;

namespace draleBex
{
	/// <summary>
	/// All state is static, so every property acts as a fixed key into a process-wide image cache.
	/// Adding an image means adding a backing field plus a getter of the same shape, with the
	/// getter naming the drawable ID exactly as Resource.Drawable spells it.
	/// </summary>
	public class sBitmap
	{
		/// <summary>
		/// The constructor sets nothing, because instances own no fields. Creating an object
		/// neither loads images nor touches the shared static cache.
		/// </summary>
		public sBitmap()
		{
		}

		/// <summary>
		/// Backing cache for img_alert. Null means no decode has succeeded yet, and only the getter
		/// below ever assigns it.
		/// </summary>
		static Bitmap _img_alert;
		/// <summary>
		/// The first read decodes Resource.Drawable.ALERT; every later read returns the stored
		/// bitmap without touching resources.
		/// </summary>
		public static Bitmap img_alert
		{
			get
			{
				// The null test is the only guard, so once a decode succeeds this branch is
				// skipped for the rest of the process. If BitmapFactory.DecodeResource returns
				// null because the resource can't be decoded, the field stays null and the next
				// read simply tries again.
				if (_img_alert == null)
				{
					// DecodeResource with no options scales from the density of the drawable
					// folder to the screen density, so the cached pixel size depends on the
					// device. For example, an image 48 pixels wide in an mdpi folder (160 dpi)
					// decodes 96 pixels wide on an xhdpi screen, because 320 / 160 = 2.
					_img_alert = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.ALERT);
				}

				// The caller receives the cached object itself. Recycling it would leave every
				// later reader of img_alert holding a recycled bitmap, because nothing resets the
				// field.
				return _img_alert;
			}
		}
		static Bitmap _img_alert_blue;
		/// <summary>
		/// Blue variant, read from Resource.Drawable.ALERT_blue. Each colour variant has its own
		/// field, so showing all of them keeps that many separate bitmaps in memory.
		/// </summary>
		public static Bitmap img_alert_blue
		{
			get
			{
				if (_img_alert_blue == null)
				{
					_img_alert_blue = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.ALERT_blue);
				}

				return _img_alert_blue;
			}
		}
		static Bitmap _img_alert_red;
		/// <summary>
		/// Red variant, cached separately from the plain and blue alert bitmaps, so decoding one
		/// does not decode the others.
		/// </summary>
		public static Bitmap img_alert_red
		{
			get
			{
				if (_img_alert_red == null)
				{
					_img_alert_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.ALERT_red);
				}

				return _img_alert_red;
			}
		}
		static Bitmap _img_alert_yellow;
		/// <summary>
		/// Yellow variant, read from Resource.Drawable.ALERT_yellow. It follows the same
		/// decode-once rule as the other alert images.
		/// </summary>
		public static Bitmap img_alert_yellow
		{
			get
			{
				if (_img_alert_yellow == null)
				{
					_img_alert_yellow = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.ALERT_yellow);
				}

				return _img_alert_yellow;
			}
		}
		static Bitmap _img_batery_green;
		/// <summary>
		/// The property keeps the spelling "batery" to match the drawable ID Batery_green. Renaming
		/// either side alone would break the build, not the runtime.
		/// </summary>
		public static Bitmap img_batery_green
		{
			get
			{
				if (_img_batery_green == null)
				{
					_img_batery_green = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Batery_green);
				}

				return _img_batery_green;
			}
		}
		static Bitmap _img_batery_red;
		/// <summary>
		/// Backed by Resource.Drawable.Batery_red, which is a separate cache entry from the green
		/// variant.
		/// </summary>
		public static Bitmap img_batery_red
		{
			get
			{
				if (_img_batery_red == null)
				{
					_img_batery_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Batery_red);
				}

				return _img_batery_red;
			}
		}
		static Bitmap _img_battery_UnitSrch;
		/// <summary>
		/// The ID is Battery_UnitSrch, spelled with two t's, unlike the Batery_* pair above, and
		/// capitalised differently from the property name.
		/// </summary>
		public static Bitmap img_battery_UnitSrch
		{
			get
			{
				if (_img_battery_UnitSrch == null)
				{
					_img_battery_UnitSrch = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Battery_UnitSrch);
				}

				return _img_battery_UnitSrch;
			}
		}
		static Bitmap _img_bell;
		/// <summary>
		/// Decodes Resource.Drawable.bell on first access and keeps it for the life of the process.
		/// </summary>
		public static Bitmap img_bell
		{
			get
			{
				if (_img_bell == null)
				{
					_img_bell = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.bell);
				}

				return _img_bell;
			}
		}
		static Bitmap _img_black_box;
		/// <summary>
		/// Loaded from Resource.Drawable.black_box; the first read pays the decode cost and later
		/// reads are a field lookup.
		/// </summary>
		public static Bitmap img_black_box
		{
			get
			{
				if (_img_black_box == null)
				{
					_img_black_box = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.black_box);
				}

				return _img_black_box;
			}
		}
		static Bitmap _img_car_speeding;
		/// <summary>
		/// The property is lower case, but the drawable ID is Car_speeding. The getter has to use
		/// the ID's exact casing.
		/// </summary>
		public static Bitmap img_car_speeding
		{
			get
			{
				if (_img_car_speeding == null)
				{
					_img_car_speeding = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Car_speeding);
				}

				return _img_car_speeding;
			}
		}
		static Bitmap _img_cell_map_marker_destination;
		/// <summary>
		/// Resource.Drawable.Cell_map_marker_destination starts with a capital C, unlike the
		/// property name.
		/// </summary>
		public static Bitmap img_cell_map_marker_destination
		{
			get
			{
				if (_img_cell_map_marker_destination == null)
				{
					_img_cell_map_marker_destination = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Cell_map_marker_destination);
				}

				return _img_cell_map_marker_destination;
			}
		}
		static Bitmap _img_cell_map_marker_origin;
		/// <summary>
		/// Pairs with the destination marker above, but the two are decoded and cached
		/// independently.
		/// </summary>
		public static Bitmap img_cell_map_marker_origin
		{
			get
			{
				if (_img_cell_map_marker_origin == null)
				{
					_img_cell_map_marker_origin = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Cell_map_marker_origin);
				}

				return _img_cell_map_marker_origin;
			}
		}
		static Bitmap _img_cellMap_trips_icon;
		/// <summary>
		/// The drawable ID is CellMap_trips_icon. Property casing here is free, but the ID must
		/// match the resource file name.
		/// </summary>
		public static Bitmap img_cellMap_trips_icon
		{
			get
			{
				if (_img_cellMap_trips_icon == null)
				{
					_img_cellMap_trips_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.CellMap_trips_icon);
				}

				return _img_cellMap_trips_icon;
			}
		}
		static Bitmap _img_center_live_map;
		/// <summary>
		/// Decodes Resource.Drawable.center_live_map on the first read only.
		/// </summary>
		public static Bitmap img_center_live_map
		{
			get
			{
				if (_img_center_live_map == null)
				{
					_img_center_live_map = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.center_live_map);
				}

				return _img_center_live_map;
			}
		}
		static Bitmap _img_clap_lines;
		/// <summary>
		/// Cached from Resource.Drawable.clap_lines; the getter is the only code path that fills
		/// the field.
		/// </summary>
		public static Bitmap img_clap_lines
		{
			get
			{
				if (_img_clap_lines == null)
				{
					_img_clap_lines = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.clap_lines);
				}

				return _img_clap_lines;
			}
		}
		static Bitmap _img_clock;
		/// <summary>
		/// Resource.Drawable.clock is decoded once and then shared by every caller.
		/// </summary>
		public static Bitmap img_clock
		{
			get
			{
				if (_img_clock == null)
				{
					_img_clock = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.clock);
				}

				return _img_clock;
			}
		}
		static Bitmap _img_collapse;
		/// <summary>
		/// Separate from img_collapse_cell below; each of the two holds its own decoded bitmap.
		/// </summary>
		public static Bitmap img_collapse
		{
			get
			{
				if (_img_collapse == null)
				{
					_img_collapse = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.collapse);
				}

				return _img_collapse;
			}
		}
		static Bitmap _img_collapse_cell;
		/// <summary>
		/// The ID Collapse_cell is capitalised while the property is not.
		/// </summary>
		public static Bitmap img_collapse_cell
		{
			get
			{
				if (_img_collapse_cell == null)
				{
					_img_collapse_cell = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Collapse_cell);
				}

				return _img_collapse_cell;
			}
		}
		static Bitmap _img_coming_soon;
		/// <summary>
		/// Read from Resource.Drawable.Coming_soon, whose capital C differs from the property name.
		/// </summary>
		public static Bitmap img_coming_soon
		{
			get
			{
				if (_img_coming_soon == null)
				{
					_img_coming_soon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Coming_soon);
				}

				return _img_coming_soon;
			}
		}
		static Bitmap _img_dirivig;
		/// <summary>
		/// The name dirivig is used as it stands, matching the drawable ID dirivig character for
		/// character.
		/// </summary>
		public static Bitmap img_dirivig
		{
			get
			{
				if (_img_dirivig == null)
				{
					_img_dirivig = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.dirivig);
				}

				return _img_dirivig;
			}
		}
		static Bitmap _img_discipline;
		/// <summary>
		/// Plain variant; img_disciplineHM below is a separate image and a separate cache entry.
		/// </summary>
		public static Bitmap img_discipline
		{
			get
			{
				if (_img_discipline == null)
				{
					_img_discipline = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.discipline);
				}

				return _img_discipline;
			}
		}
		static Bitmap _img_disciplineHM;
		/// <summary>
		/// Decodes Resource.Drawable.disciplineHM; reading it does not load img_discipline.
		/// </summary>
		public static Bitmap img_disciplineHM
		{
			get
			{
				if (_img_disciplineHM == null)
				{
					_img_disciplineHM = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.disciplineHM);
				}

				return _img_disciplineHM;
			}
		}
		static Bitmap _img_distance;
		/// <summary>
		/// The plain distance image, cached independently of its HM counterpart.
		/// </summary>
		public static Bitmap img_distance
		{
			get
			{
				if (_img_distance == null)
				{
					_img_distance = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.distance);
				}

				return _img_distance;
			}
		}
		static Bitmap _img_distanceHM;
		/// <summary>
		/// Read from Resource.Drawable.distanceHM on first access.
		/// </summary>
		public static Bitmap img_distanceHM
		{
			get
			{
				if (_img_distanceHM == null)
				{
					_img_distanceHM = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.distanceHM);
				}

				return _img_distanceHM;
			}
		}
		static Bitmap _img_driving_time;
		/// <summary>
		/// Decodes Resource.Drawable.driving_time, which is a different resource from drivingTimeHM
		/// below.
		/// </summary>
		public static Bitmap img_driving_time
		{
			get
			{
				if (_img_driving_time == null)
				{
					_img_driving_time = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.driving_time);
				}

				return _img_driving_time;
			}
		}
		static Bitmap _img_drivingHM;
		/// <summary>
		/// Cached from Resource.Drawable.drivingHM. Note there is no plain driving property; the
		/// nearest is img_dirivig.
		/// </summary>
		public static Bitmap img_drivingHM
		{
			get
			{
				if (_img_drivingHM == null)
				{
					_img_drivingHM = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.drivingHM);
				}

				return _img_drivingHM;
			}
		}
		static Bitmap _img_drivingTimeHM;
		/// <summary>
		/// Resource.Drawable.drivingTimeHM is decoded once and shared.
		/// </summary>
		public static Bitmap img_drivingTimeHM
		{
			get
			{
				if (_img_drivingTimeHM == null)
				{
					_img_drivingTimeHM = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.drivingTimeHM);
				}

				return _img_drivingTimeHM;
			}
		}
		static Bitmap _img_engine;
		/// <summary>
		/// The drawable ID is Engine, capitalised, while the property is lower case.
		/// </summary>
		public static Bitmap img_engine
		{
			get
			{
				if (_img_engine == null)
				{
					_img_engine = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Engine);
				}

				return _img_engine;
			}
		}
		static Bitmap _img_expand;
		/// <summary>
		/// Separate from img_expand_cell; the two never share a bitmap.
		/// </summary>
		public static Bitmap img_expand
		{
			get
			{
				if (_img_expand == null)
				{
					_img_expand = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.expand);
				}

				return _img_expand;
			}
		}
		static Bitmap _img_expand_cell;
		/// <summary>
		/// Backed by Resource.Drawable.Expand_cell, capital E.
		/// </summary>
		public static Bitmap img_expand_cell
		{
			get
			{
				if (_img_expand_cell == null)
				{
					_img_expand_cell = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Expand_cell);
				}

				return _img_expand_cell;
			}
		}
		static Bitmap _img_filter_icon;
		/// <summary>
		/// Inactive filter image; the activated one below is its own cache entry, so switching
		/// between them costs one decode each the first time.
		/// </summary>
		public static Bitmap img_filter_icon
		{
			get
			{
				if (_img_filter_icon == null)
				{
					_img_filter_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.filter_icon);
				}

				return _img_filter_icon;
			}
		}
		static Bitmap _img_filter_icon_activated;
		/// <summary>
		/// Decodes Resource.Drawable.filter_icon_activated lazily, like every other property here.
		/// </summary>
		public static Bitmap img_filter_icon_activated
		{
			get
			{
				if (_img_filter_icon_activated == null)
				{
					_img_filter_icon_activated = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.filter_icon_activated);
				}

				return _img_filter_icon_activated;
			}
		}
		static Bitmap _img_fleet_filter_selected_Oto;
		/// <summary>
		/// The ID Fleet_filter_selected_Oto differs from the property name only in its leading
		/// capital. The "Oto" suffix is kept exactly as it stands.
		/// </summary>
		public static Bitmap img_fleet_filter_selected_Oto
		{
			get
			{
				if (_img_fleet_filter_selected_Oto == null)
				{
					_img_fleet_filter_selected_Oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Fleet_filter_selected_Oto);
				}

				return _img_fleet_filter_selected_Oto;
			}
		}
		static Bitmap _img_fleet_filter_unselected_oto;
		/// <summary>
		/// This property ends in lower case "oto", but the ID it reads is
		/// Fleet_filter_Unselected_Oto, with capital U and O. Copying the property name into the ID
		/// would not compile.
		/// </summary>
		public static Bitmap img_fleet_filter_unselected_oto
		{
			get
			{
				if (_img_fleet_filter_unselected_oto == null)
				{
					_img_fleet_filter_unselected_oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Fleet_filter_Unselected_Oto);
				}

				return _img_fleet_filter_unselected_oto;
			}
		}
		static Bitmap _img_fuel_behavior;
		/// <summary>
		/// Read from Resource.Drawable.Fuel_behavior, capital F.
		/// </summary>
		public static Bitmap img_fuel_behavior
		{
			get
			{
				if (_img_fuel_behavior == null)
				{
					_img_fuel_behavior = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Fuel_behavior);
				}

				return _img_fuel_behavior;
			}
		}
		static Bitmap _img_fuel_drop_warning;
		/// <summary>
		/// Decodes Resource.Drawable.fuel_drop_warning on first access and returns the cached
		/// object afterwards.
		/// </summary>
		public static Bitmap img_fuel_drop_warning
		{
			get
			{
				if (_img_fuel_drop_warning == null)
				{
					_img_fuel_drop_warning = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.fuel_drop_warning);
				}

				return _img_fuel_drop_warning;
			}
		}
		static Bitmap _img_fuel_home;
		/// <summary>
		/// The ID Fuel_home is capitalised, while the sibling img_fuel_pump below uses a lower-case
		/// ID.
		/// </summary>
		public static Bitmap img_fuel_home
		{
			get
			{
				if (_img_fuel_home == null)
				{
					_img_fuel_home = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Fuel_home);
				}

				return _img_fuel_home;
			}
		}
		static Bitmap _img_fuel_pump;
		/// <summary>
		/// Resource.Drawable.fuel_pump is all lower case, so the casing within this fuel group is
		/// not uniform.
		/// </summary>
		public static Bitmap img_fuel_pump
		{
			get
			{
				if (_img_fuel_pump == null)
				{
					_img_fuel_pump = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.fuel_pump);
				}

				return _img_fuel_pump;
			}
		}
		static Bitmap _img_fuel_UnitSrch;
		/// <summary>
		/// The ID is Fuel_UnitSrch; the UnitSrch suffix matches Battery_UnitSrch above.
		/// </summary>
		public static Bitmap img_fuel_UnitSrch
		{
			get
			{
				if (_img_fuel_UnitSrch == null)
				{
					_img_fuel_UnitSrch = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Fuel_UnitSrch);
				}

				return _img_fuel_UnitSrch;
			}
		}
		static Bitmap _img_google_map_green_marker;
		/// <summary>
		/// Decodes Resource.Drawable.google_map_green_marker once per process.
		/// </summary>
		public static Bitmap img_google_map_green_marker
		{
			get
			{
				if (_img_google_map_green_marker == null)
				{
					_img_google_map_green_marker = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.google_map_green_marker);
				}

				return _img_google_map_green_marker;
			}
		}
		static Bitmap _img_grey_box;
		/// <summary>
		/// Cached from Resource.Drawable.grey_box and kept apart from img_black_box.
		/// </summary>
		public static Bitmap img_grey_box
		{
			get
			{
				if (_img_grey_box == null)
				{
					_img_grey_box = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.grey_box);
				}

				return _img_grey_box;
			}
		}
		static Bitmap _img_grid_stability;
		/// <summary>
		/// This property uses an underscore, but the drawable ID is gridStability, in camel case
		/// with no underscore.
		/// </summary>
		public static Bitmap img_grid_stability
		{
			get
			{
				if (_img_grid_stability == null)
				{
					_img_grid_stability = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.gridStability);
				}

				return _img_grid_stability;
			}
		}
		static Bitmap _img_group_filter_selected_Oto;
		/// <summary>
		/// The ID starts with a capital G; otherwise it has the same shape as the fleet and unit
		/// filter IDs.
		/// </summary>
		public static Bitmap img_group_filter_selected_Oto
		{
			get
			{
				if (_img_group_filter_selected_Oto == null)
				{
					_img_group_filter_selected_Oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Group_filter_selected_Oto);
				}

				return _img_group_filter_selected_Oto;
			}
		}
		static Bitmap _img_group_filter_unselected_Oto;
		/// <summary>
		/// Unlike the fleet pair, this one keeps "unselected" lower case in the ID
		/// Group_filter_unselected_Oto.
		/// </summary>
		public static Bitmap img_group_filter_unselected_Oto
		{
			get
			{
				if (_img_group_filter_unselected_Oto == null)
				{
					_img_group_filter_unselected_Oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Group_filter_unselected_Oto);
				}

				return _img_group_filter_unselected_Oto;
			}
		}
		static Bitmap _img_home_nav;
		/// <summary>
		/// Decodes Resource.Drawable.home_nav on first read.
		/// </summary>
		public static Bitmap img_home_nav
		{
			get
			{
				if (_img_home_nav == null)
				{
					_img_home_nav = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.home_nav);
				}

				return _img_home_nav;
			}
		}
		static Bitmap _img_home_nonChecked;
		/// <summary>
		/// Resource.Drawable.home_nonChecked keeps its internal capital C, as does the property.
		/// </summary>
		public static Bitmap img_home_nonChecked
		{
			get
			{
				if (_img_home_nonChecked == null)
				{
					_img_home_nonChecked = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.home_nonChecked);
				}

				return _img_home_nonChecked;
			}
		}
		static Bitmap _img_idle_home;
		/// <summary>
		/// Read from Resource.Drawable.Idle_home, capital I.
		/// </summary>
		public static Bitmap img_idle_home
		{
			get
			{
				if (_img_idle_home == null)
				{
					_img_idle_home = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Idle_home);
				}

				return _img_idle_home;
			}
		}
		static Bitmap _img_Idle_time;
		/// <summary>
		/// Here the property name itself starts with a capital I, matching the ID Idle_time.
		/// </summary>
		public static Bitmap img_Idle_time
		{
			get
			{
				if (_img_Idle_time == null)
				{
					_img_Idle_time = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Idle_time);
				}

				return _img_Idle_time;
			}
		}
		static Bitmap _img_immobilized;
		/// <summary>
		/// Decodes Resource.Drawable.immobilized. The gray property below reads a differently
		/// spelled ID.
		/// </summary>
		public static Bitmap img_immobilized
		{
			get
			{
				if (_img_immobilized == null)
				{
					_img_immobilized = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.immobilized);
				}

				return _img_immobilized;
			}
		}
		static Bitmap _img_imobilzed_gray;
		/// <summary>
		/// The ID Imobilzed_gray has a single m, unlike the property above, and is used exactly as
		/// it stands.
		/// </summary>
		public static Bitmap img_imobilzed_gray
		{
			get
			{
				if (_img_imobilzed_gray == null)
				{
					_img_imobilzed_gray = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Imobilzed_gray);
				}

				return _img_imobilzed_gray;
			}
		}
		static Bitmap _img_left_hand;
		/// <summary>
		/// Left-hand image, cached separately from img_right_hand.
		/// </summary>
		public static Bitmap img_left_hand
		{
			get
			{
				if (_img_left_hand == null)
				{
					_img_left_hand = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.left_hand);
				}

				return _img_left_hand;
			}
		}
		static Bitmap _img_live_rpm_icon;
		/// <summary>
		/// Decodes Resource.Drawable.live_rpm_icon lazily.
		/// </summary>
		public static Bitmap img_live_rpm_icon
		{
			get
			{
				if (_img_live_rpm_icon == null)
				{
					_img_live_rpm_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_rpm_icon);
				}

				return _img_live_rpm_icon;
			}
		}
		static Bitmap _img_live_view_all_description;
		/// <summary>
		/// The live_view_all_* properties below each decode their own resource. Reading several of
		/// them keeps several bitmaps resident.
		/// </summary>
		public static Bitmap img_live_view_all_description
		{
			get
			{
				if (_img_live_view_all_description == null)
				{
					_img_live_view_all_description = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_description);
				}

				return _img_live_view_all_description;
			}
		}
		static Bitmap _img_live_view_all_engine_hours;
		/// <summary>
		/// Read from Resource.Drawable.live_view_all_engine_hours on first access.
		/// </summary>
		public static Bitmap img_live_view_all_engine_hours
		{
			get
			{
				if (_img_live_view_all_engine_hours == null)
				{
					_img_live_view_all_engine_hours = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_engine_hours);
				}

				return _img_live_view_all_engine_hours;
			}
		}
		static Bitmap _img_live_view_all_gps;
		/// <summary>
		/// Cached from Resource.Drawable.live_view_all_gps.
		/// </summary>
		public static Bitmap img_live_view_all_gps
		{
			get
			{
				if (_img_live_view_all_gps == null)
				{
					_img_live_view_all_gps = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_gps);
				}

				return _img_live_view_all_gps;
			}
		}
		static Bitmap _img_live_view_all_heading;
		/// <summary>
		/// Decodes Resource.Drawable.live_view_all_heading once.
		/// </summary>
		public static Bitmap img_live_view_all_heading
		{
			get
			{
				if (_img_live_view_all_heading == null)
				{
					_img_live_view_all_heading = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_heading);
				}

				return _img_live_view_all_heading;
			}
		}
		static Bitmap _img_live_view_all_model;
		/// <summary>
		/// Backed by Resource.Drawable.live_view_all_model.
		/// </summary>
		public static Bitmap img_live_view_all_model
		{
			get
			{
				if (_img_live_view_all_model == null)
				{
					_img_live_view_all_model = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_model);
				}

				return _img_live_view_all_model;
			}
		}
		static Bitmap _img_live_view_all_odometer;
		/// <summary>
		/// Read from Resource.Drawable.live_view_all_odometer and shared afterwards.
		/// </summary>
		public static Bitmap img_live_view_all_odometer
		{
			get
			{
				if (_img_live_view_all_odometer == null)
				{
					_img_live_view_all_odometer = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_odometer);
				}

				return _img_live_view_all_odometer;
			}
		}
		static Bitmap _img_live_view_all_plate_number;
		/// <summary>
		/// Decodes Resource.Drawable.live_view_all_plate_number on first read.
		/// </summary>
		public static Bitmap img_live_view_all_plate_number
		{
			get
			{
				if (_img_live_view_all_plate_number == null)
				{
					_img_live_view_all_plate_number = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_plate_number);
				}

				return _img_live_view_all_plate_number;
			}
		}
		static Bitmap _img_live_view_all_remarks;
		/// <summary>
		/// Cached from Resource.Drawable.live_view_all_remarks.
		/// </summary>
		public static Bitmap img_live_view_all_remarks
		{
			get
			{
				if (_img_live_view_all_remarks == null)
				{
					_img_live_view_all_remarks = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_remarks);
				}

				return _img_live_view_all_remarks;
			}
		}
		static Bitmap _img_live_view_all_signal;
		/// <summary>
		/// Last of the live_view_all_* group, backed by Resource.Drawable.live_view_all_signal.
		/// </summary>
		public static Bitmap img_live_view_all_signal
		{
			get
			{
				if (_img_live_view_all_signal == null)
				{
					_img_live_view_all_signal = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.live_view_all_signal);
				}

				return _img_live_view_all_signal;
			}
		}
		static Bitmap _img_load;
		/// <summary>
		/// Plain load image; the green and red variants below are separate entries.
		/// </summary>
		public static Bitmap img_load
		{
			get
			{
				if (_img_load == null)
				{
					_img_load = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.load);
				}

				return _img_load;
			}
		}
		static Bitmap _img_load_green;
		/// <summary>
		/// Decodes Resource.Drawable.load_green independently of img_load.
		/// </summary>
		public static Bitmap img_load_green
		{
			get
			{
				if (_img_load_green == null)
				{
					_img_load_green = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.load_green);
				}

				return _img_load_green;
			}
		}
		static Bitmap _img_load_red;
		/// <summary>
		/// Read from Resource.Drawable.load_red on its own first access.
		/// </summary>
		public static Bitmap img_load_red
		{
			get
			{
				if (_img_load_red == null)
				{
					_img_load_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.load_red);
				}

				return _img_load_red;
			}
		}
		static Bitmap _img_location_marker_grey;
		/// <summary>
		/// The location_marker_* colours each have their own field and decode.
		/// </summary>
		public static Bitmap img_location_marker_grey
		{
			get
			{
				if (_img_location_marker_grey == null)
				{
					_img_location_marker_grey = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.location_marker_grey);
				}

				return _img_location_marker_grey;
			}
		}
		static Bitmap _img_location_marker_lightGreen;
		/// <summary>
		/// Resource.Drawable.location_marker_lightGreen keeps its internal capital G.
		/// </summary>
		public static Bitmap img_location_marker_lightGreen
		{
			get
			{
				if (_img_location_marker_lightGreen == null)
				{
					_img_location_marker_lightGreen = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.location_marker_lightGreen);
				}

				return _img_location_marker_lightGreen;
			}
		}
		static Bitmap _img_location_marker_purple;
		/// <summary>
		/// Decodes Resource.Drawable.location_marker_purple lazily.
		/// </summary>
		public static Bitmap img_location_marker_purple
		{
			get
			{
				if (_img_location_marker_purple == null)
				{
					_img_location_marker_purple = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.location_marker_purple);
				}

				return _img_location_marker_purple;
			}
		}
		static Bitmap _img_location_marker_red;
		/// <summary>
		/// Cached from Resource.Drawable.location_marker_red.
		/// </summary>
		public static Bitmap img_location_marker_red
		{
			get
			{
				if (_img_location_marker_red == null)
				{
					_img_location_marker_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.location_marker_red);
				}

				return _img_location_marker_red;
			}
		}
		static Bitmap _img_location_marker_yellow;
		/// <summary>
		/// Read from Resource.Drawable.location_marker_yellow on first use.
		/// </summary>
		public static Bitmap img_location_marker_yellow
		{
			get
			{
				if (_img_location_marker_yellow == null)
				{
					_img_location_marker_yellow = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.location_marker_yellow);
				}

				return _img_location_marker_yellow;
			}
		}
		static Bitmap _img_lock_live_map;
		/// <summary>
		/// Paired with img_unlock_live_map further down. Each of the two is decoded on its own.
		/// </summary>
		public static Bitmap img_lock_live_map
		{
			get
			{
				if (_img_lock_live_map == null)
				{
					_img_lock_live_map = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.lock_live_map);
				}

				return _img_lock_live_map;
			}
		}
		static Bitmap _img_logout;
		/// <summary>
		/// Decodes Resource.Drawable.logout once.
		/// </summary>
		public static Bitmap img_logout
		{
			get
			{
				if (_img_logout == null)
				{
					_img_logout = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.logout);
				}

				return _img_logout;
			}
		}
		static Bitmap _img_logo_watermark;
		/// <summary>
		/// Read from Resource.Drawable.logo_watermark and returned from the cache thereafter.
		/// </summary>
		public static Bitmap img_logo_watermark
		{
			get
			{
				if (_img_logo_watermark == null)
				{
					_img_logo_watermark = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.logo_watermark);
				}

				return _img_logo_watermark;
			}
		}
		static Bitmap _img_mobilized;
		/// <summary>
		/// Cached from Resource.Drawable.mobilized, independent of the immobilized images.
		/// </summary>
		public static Bitmap img_mobilized
		{
			get
			{
				if (_img_mobilized == null)
				{
					_img_mobilized = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.mobilized);
				}

				return _img_mobilized;
			}
		}
		static Bitmap _img_navbar_Analytics_selected;
		/// <summary>
		/// The navbar_* properties come in selected and unselected pairs. Each half is a separate
		/// drawable and a separate cached bitmap.
		/// </summary>
		public static Bitmap img_navbar_Analytics_selected
		{
			get
			{
				if (_img_navbar_Analytics_selected == null)
				{
					_img_navbar_Analytics_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Analytics_selected);
				}

				return _img_navbar_Analytics_selected;
			}
		}
		static Bitmap _img_navbar_Analytics_unselected;
		/// <summary>
		/// Decodes Resource.Drawable.navbar_Analytics_unselected, keeping the capital A used in the
		/// ID.
		/// </summary>
		public static Bitmap img_navbar_Analytics_unselected
		{
			get
			{
				if (_img_navbar_Analytics_unselected == null)
				{
					_img_navbar_Analytics_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Analytics_unselected);
				}

				return _img_navbar_Analytics_unselected;
			}
		}
		static Bitmap _img_navbar_Events_selected;
		/// <summary>
		/// Read from Resource.Drawable.navbar_Events_selected.
		/// </summary>
		public static Bitmap img_navbar_Events_selected
		{
			get
			{
				if (_img_navbar_Events_selected == null)
				{
					_img_navbar_Events_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Events_selected);
				}

				return _img_navbar_Events_selected;
			}
		}
		static Bitmap _img_navbar_Events_unselected;
		/// <summary>
		/// Cached from Resource.Drawable.navbar_Events_unselected.
		/// </summary>
		public static Bitmap img_navbar_Events_unselected
		{
			get
			{
				if (_img_navbar_Events_unselected == null)
				{
					_img_navbar_Events_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Events_unselected);
				}

				return _img_navbar_Events_unselected;
			}
		}
		static Bitmap _img_navbar_Live_selected;
		/// <summary>
		/// Decodes Resource.Drawable.navbar_Live_selected on first read.
		/// </summary>
		public static Bitmap img_navbar_Live_selected
		{
			get
			{
				if (_img_navbar_Live_selected == null)
				{
					_img_navbar_Live_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Live_selected);
				}

				return _img_navbar_Live_selected;
			}
		}
		static Bitmap _img_navbar_Live_unselected;
		/// <summary>
		/// Read from Resource.Drawable.navbar_Live_unselected.
		/// </summary>
		public static Bitmap img_navbar_Live_unselected
		{
			get
			{
				if (_img_navbar_Live_unselected == null)
				{
					_img_navbar_Live_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Live_unselected);
				}

				return _img_navbar_Live_unselected;
			}
		}
		static Bitmap _img_navbar_Maintenence_selected;
		/// <summary>
		/// The spelling "Maintenence" is used as it stands, in both the property and the ID.
		/// </summary>
		public static Bitmap img_navbar_Maintenence_selected
		{
			get
			{
				if (_img_navbar_Maintenence_selected == null)
				{
					_img_navbar_Maintenence_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Maintenence_selected);
				}

				return _img_navbar_Maintenence_selected;
			}
		}
		static Bitmap _img_navbar_Maintenence_unselected;
		/// <summary>
		/// Decodes Resource.Drawable.navbar_Maintenence_unselected, with the same spelling as its
		/// selected partner.
		/// </summary>
		public static Bitmap img_navbar_Maintenence_unselected
		{
			get
			{
				if (_img_navbar_Maintenence_unselected == null)
				{
					_img_navbar_Maintenence_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.navbar_Maintenence_unselected);
				}

				return _img_navbar_Maintenence_unselected;
			}
		}
		static Bitmap _img_nir;
		static Bitmap _img_no_home;
		/// <summary>
		/// Read from Resource.Drawable.no_home on first access.
		/// </summary>
		public static Bitmap img_no_home
		{
			get
			{
				if (_img_no_home == null)
				{
					_img_no_home = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.no_home);
				}

				return _img_no_home;
			}
		}
		static Bitmap _img_ohad_bw;
		static Bitmap _img_oran_bw;
		static Bitmap _img_priralia_logo_splash;
		/// <summary>
		/// The property is all lower case, but the ID PriraLia_logo_splash has capitals at P and L.
		/// </summary>
		public static Bitmap img_priralia_logo_splash
		{
			get
			{
				if (_img_priralia_logo_splash == null)
				{
					_img_priralia_logo_splash = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.PriraLia_logo_splash);
				}

				return _img_priralia_logo_splash;
			}
		}
		static Bitmap _img_person;
		/// <summary>
		/// Decodes Resource.Drawable.person once and shares it.
		/// </summary>
		public static Bitmap img_person
		{
			get
			{
				if (_img_person == null)
				{
					_img_person = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.person);
				}

				return _img_person;
			}
		}
		static Bitmap _img_phone;
		/// <summary>
		/// Cached from Resource.Drawable.phone.
		/// </summary>
		public static Bitmap img_phone
		{
			get
			{
				if (_img_phone == null)
				{
					_img_phone = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.phone);
				}

				return _img_phone;
			}
		}
		static Bitmap _img_photo_1;
		static Bitmap _img_photo_2;
		static Bitmap _img_photo_3;
		static Bitmap _img_photo_4;
		static Bitmap _img_photo_5;
		static Bitmap _img_pointing_hand;
		/// <summary>
		/// Read from Resource.Drawable.pointing_hand, separate from the left- and right-hand
		/// images.
		/// </summary>
		public static Bitmap img_pointing_hand
		{
			get
			{
				if (_img_pointing_hand == null)
				{
					_img_pointing_hand = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.pointing_hand);
				}

				return _img_pointing_hand;
			}
		}
		static Bitmap _img_productivity;
		/// <summary>
		/// Plain variant; img_productivityHM below is decoded separately.
		/// </summary>
		public static Bitmap img_productivity
		{
			get
			{
				if (_img_productivity == null)
				{
					_img_productivity = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.productivity);
				}

				return _img_productivity;
			}
		}
		static Bitmap _img_productivityHM;
		/// <summary>
		/// Backed by Resource.Drawable.productivityHM.
		/// </summary>
		public static Bitmap img_productivityHM
		{
			get
			{
				if (_img_productivityHM == null)
				{
					_img_productivityHM = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.productivityHM);
				}

				return _img_productivityHM;
			}
		}
		static Bitmap _img_refresh_live_map;
		/// <summary>
		/// Decodes Resource.Drawable.refresh_live_map lazily.
		/// </summary>
		public static Bitmap img_refresh_live_map
		{
			get
			{
				if (_img_refresh_live_map == null)
				{
					_img_refresh_live_map = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.refresh_live_map);
				}

				return _img_refresh_live_map;
			}
		}
		static Bitmap _img_right_hand;
		/// <summary>
		/// Read from Resource.Drawable.right_hand on first access.
		/// </summary>
		public static Bitmap img_right_hand
		{
			get
			{
				if (_img_right_hand == null)
				{
					_img_right_hand = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.right_hand);
				}

				return _img_right_hand;
			}
		}
		static Bitmap _img_rpm_green;
		/// <summary>
		/// The ID RPM_green is upper case while the property is lower case.
		/// </summary>
		public static Bitmap img_rpm_green
		{
			get
			{
				if (_img_rpm_green == null)
				{
					_img_rpm_green = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.RPM_green);
				}

				return _img_rpm_green;
			}
		}
		static Bitmap _img_rpm_red;
		/// <summary>
		/// Decodes Resource.Drawable.RPM_red, also upper case in the ID.
		/// </summary>
		public static Bitmap img_rpm_red
		{
			get
			{
				if (_img_rpm_red == null)
				{
					_img_rpm_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.RPM_red);
				}

				return _img_rpm_red;
			}
		}
		static Bitmap _img_sand_watch1;
		/// <summary>
		/// Each numbered sand_watch property, 1 through 6, has its own field and drawable. Reading
		/// all six decodes six bitmaps, one per first read.
		/// </summary>
		public static Bitmap img_sand_watch1
		{
			get
			{
				if (_img_sand_watch1 == null)
				{
					_img_sand_watch1 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch1);
				}

				return _img_sand_watch1;
			}
		}
		static Bitmap _img_sand_watch2;
		/// <summary>
		/// Read from Resource.Drawable.sand_watch2, independent of the other numbers.
		/// </summary>
		public static Bitmap img_sand_watch2
		{
			get
			{
				if (_img_sand_watch2 == null)
				{
					_img_sand_watch2 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch2);
				}

				return _img_sand_watch2;
			}
		}
		static Bitmap _img_sand_watch3;
		/// <summary>
		/// Cached from Resource.Drawable.sand_watch3.
		/// </summary>
		public static Bitmap img_sand_watch3
		{
			get
			{
				if (_img_sand_watch3 == null)
				{
					_img_sand_watch3 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch3);
				}

				return _img_sand_watch3;
			}
		}
		static Bitmap _img_sand_watch4;
		/// <summary>
		/// Decodes Resource.Drawable.sand_watch4 on first use.
		/// </summary>
		public static Bitmap img_sand_watch4
		{
			get
			{
				if (_img_sand_watch4 == null)
				{
					_img_sand_watch4 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch4);
				}

				return _img_sand_watch4;
			}
		}
		static Bitmap _img_sand_watch5;
		/// <summary>
		/// Read from Resource.Drawable.sand_watch5.
		/// </summary>
		public static Bitmap img_sand_watch5
		{
			get
			{
				if (_img_sand_watch5 == null)
				{
					_img_sand_watch5 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch5);
				}

				return _img_sand_watch5;
			}
		}
		static Bitmap _img_sand_watch6;
		/// <summary>
		/// Last of the numbered sequence, backed by Resource.Drawable.sand_watch6.
		/// </summary>
		public static Bitmap img_sand_watch6
		{
			get
			{
				if (_img_sand_watch6 == null)
				{
					_img_sand_watch6 = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sand_watch6);
				}

				return _img_sand_watch6;
			}
		}
		static Bitmap _img_sandwatch_no_connection;
		/// <summary>
		/// The ID sandwatch_no_connection has no underscore inside "sandwatch", unlike the numbered
		/// ones.
		/// </summary>
		public static Bitmap img_sandwatch_no_connection
		{
			get
			{
				if (_img_sandwatch_no_connection == null)
				{
					_img_sandwatch_no_connection = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.sandwatch_no_connection);
				}

				return _img_sandwatch_no_connection;
			}
		}
		static Bitmap _img_search;
		static Bitmap _img_search_alert_icon;
		/// <summary>
		/// Decodes Resource.Drawable.search_alert_icon lazily.
		/// </summary>
		public static Bitmap img_search_alert_icon
		{
			get
			{
				if (_img_search_alert_icon == null)
				{
					_img_search_alert_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_alert_icon);
				}

				return _img_search_alert_icon;
			}
		}
		static Bitmap _img_search_battery_icon;
		/// <summary>
		/// Read from Resource.Drawable.search_battery_icon.
		/// </summary>
		public static Bitmap img_search_battery_icon
		{
			get
			{
				if (_img_search_battery_icon == null)
				{
					_img_search_battery_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_battery_icon);
				}

				return _img_search_battery_icon;
			}
		}
		static Bitmap _img_search_disconnected_icon;
		/// <summary>
		/// Cached from Resource.Drawable.search_disconnected_icon.
		/// </summary>
		public static Bitmap img_search_disconnected_icon
		{
			get
			{
				if (_img_search_disconnected_icon == null)
				{
					_img_search_disconnected_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_disconnected_icon);
				}

				return _img_search_disconnected_icon;
			}
		}
		static Bitmap _img_search_filters_active;
		/// <summary>
		/// The search_filters_* images come in groups of three per state: plain, selected and
		/// unselected. Each of the nine has its own cache entry.
		/// </summary>
		public static Bitmap img_search_filters_active
		{
			get
			{
				if (_img_search_filters_active == null)
				{
					_img_search_filters_active = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_active);
				}

				return _img_search_filters_active;
			}
		}
		static Bitmap _img_search_filters_active_selected;
		/// <summary>
		/// Decodes Resource.Drawable.search_filters_active_selected.
		/// </summary>
		public static Bitmap img_search_filters_active_selected
		{
			get
			{
				if (_img_search_filters_active_selected == null)
				{
					_img_search_filters_active_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_active_selected);
				}

				return _img_search_filters_active_selected;
			}
		}
		static Bitmap _img_search_filters_active_unselected;
		/// <summary>
		/// Read from Resource.Drawable.search_filters_active_unselected.
		/// </summary>
		public static Bitmap img_search_filters_active_unselected
		{
			get
			{
				if (_img_search_filters_active_unselected == null)
				{
					_img_search_filters_active_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_active_unselected);
				}

				return _img_search_filters_active_unselected;
			}
		}
		static Bitmap _img_search_filters_disconnected;
		/// <summary>
		/// Plain disconnected filter image, decoded apart from its selected and unselected forms.
		/// </summary>
		public static Bitmap img_search_filters_disconnected
		{
			get
			{
				if (_img_search_filters_disconnected == null)
				{
					_img_search_filters_disconnected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_disconnected);
				}

				return _img_search_filters_disconnected;
			}
		}
		static Bitmap _img_search_filters_disconnected_selected;
		/// <summary>
		/// Cached from Resource.Drawable.search_filters_disconnected_selected.
		/// </summary>
		public static Bitmap img_search_filters_disconnected_selected
		{
			get
			{
				if (_img_search_filters_disconnected_selected == null)
				{
					_img_search_filters_disconnected_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_disconnected_selected);
				}

				return _img_search_filters_disconnected_selected;
			}
		}
		static Bitmap _img_search_filters_disconnected_unselected;
		/// <summary>
		/// Decodes Resource.Drawable.search_filters_disconnected_unselected on first read.
		/// </summary>
		public static Bitmap img_search_filters_disconnected_unselected
		{
			get
			{
				if (_img_search_filters_disconnected_unselected == null)
				{
					_img_search_filters_disconnected_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_disconnected_unselected);
				}

				return _img_search_filters_disconnected_unselected;
			}
		}
		static Bitmap _img_search_filters_off;
		/// <summary>
		/// Plain off filter image, read from Resource.Drawable.search_filters_off.
		/// </summary>
		public static Bitmap img_search_filters_off
		{
			get
			{
				if (_img_search_filters_off == null)
				{
					_img_search_filters_off = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_off);
				}

				return _img_search_filters_off;
			}
		}
		static Bitmap _img_search_filters_off_selected;
		/// <summary>
		/// Read from Resource.Drawable.search_filters_off_selected.
		/// </summary>
		public static Bitmap img_search_filters_off_selected
		{
			get
			{
				if (_img_search_filters_off_selected == null)
				{
					_img_search_filters_off_selected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_off_selected);
				}

				return _img_search_filters_off_selected;
			}
		}
		static Bitmap _img_search_filters_off_unselected;
		/// <summary>
		/// Cached from Resource.Drawable.search_filters_off_unselected, the last of the nine filter
		/// images.
		/// </summary>
		public static Bitmap img_search_filters_off_unselected
		{
			get
			{
				if (_img_search_filters_off_unselected == null)
				{
					_img_search_filters_off_unselected = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_filters_off_unselected);
				}

				return _img_search_filters_off_unselected;
			}
		}
		static Bitmap _img_search_fuel_icon;
		/// <summary>
		/// Decodes Resource.Drawable.search_fuel_icon lazily.
		/// </summary>
		public static Bitmap img_search_fuel_icon
		{
			get
			{
				if (_img_search_fuel_icon == null)
				{
					_img_search_fuel_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_fuel_icon);
				}

				return _img_search_fuel_icon;
			}
		}
		static Bitmap _img_search_idle_icon;
		/// <summary>
		/// Read from Resource.Drawable.search_idle_icon.
		/// </summary>
		public static Bitmap img_search_idle_icon
		{
			get
			{
				if (_img_search_idle_icon == null)
				{
					_img_search_idle_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_idle_icon);
				}

				return _img_search_idle_icon;
			}
		}
		static Bitmap _img_search_off_icon;
		/// <summary>
		/// Off icon, separate from the on icon below.
		/// </summary>
		public static Bitmap img_search_off_icon
		{
			get
			{
				if (_img_search_off_icon == null)
				{
					_img_search_off_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_off_icon);
				}

				return _img_search_off_icon;
			}
		}
		static Bitmap _img_search_on_icon;
		/// <summary>
		/// Decodes Resource.Drawable.search_on_icon.
		/// </summary>
		public static Bitmap img_search_on_icon
		{
			get
			{
				if (_img_search_on_icon == null)
				{
					_img_search_on_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_on_icon);
				}

				return _img_search_on_icon;
			}
		}
		static Bitmap _img_search_speed_icon;
		/// <summary>
		/// Read from Resource.Drawable.search_speed_icon on first access.
		/// </summary>
		public static Bitmap img_search_speed_icon
		{
			get
			{
				if (_img_search_speed_icon == null)
				{
					_img_search_speed_icon = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.search_speed_icon);
				}

				return _img_search_speed_icon;
			}
		}
		static Bitmap _img_settings;
		/// <summary>
		/// Cached from Resource.Drawable.settings.
		/// </summary>
		public static Bitmap img_settings
		{
			get
			{
				if (_img_settings == null)
				{
					_img_settings = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.settings);
				}

				return _img_settings;
			}
		}
		static Bitmap _img_show_on_map;
		/// <summary>
		/// Map image, kept apart from img_show_on_sat below.
		/// </summary>
		public static Bitmap img_show_on_map
		{
			get
			{
				if (_img_show_on_map == null)
				{
					_img_show_on_map = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.show_on_map);
				}

				return _img_show_on_map;
			}
		}
		static Bitmap _img_show_on_sat;
		/// <summary>
		/// Decodes Resource.Drawable.show_on_sat.
		/// </summary>
		public static Bitmap img_show_on_sat
		{
			get
			{
				if (_img_show_on_sat == null)
				{
					_img_show_on_sat = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.show_on_sat);
				}

				return _img_show_on_sat;
			}
		}
		static Bitmap _img_SOS;
		/// <summary>
		/// Both the property and the ID use upper-case SOS.
		/// </summary>
		public static Bitmap img_SOS
		{
			get
			{
				if (_img_SOS == null)
				{
					_img_SOS = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.SOS);
				}

				return _img_SOS;
			}
		}
		static Bitmap _img_speedUnitSrch;
		/// <summary>
		/// The property has an underscore only after img, while the ID is SpeedUnitSrch with a
		/// capital S.
		/// </summary>
		public static Bitmap img_speedUnitSrch
		{
			get
			{
				if (_img_speedUnitSrch == null)
				{
					_img_speedUnitSrch = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.SpeedUnitSrch);
				}

				return _img_speedUnitSrch;
			}
		}
		static Bitmap _img_temp_green;
		/// <summary>
		/// Decodes Resource.Drawable.temp_green, separate from the red variant.
		/// </summary>
		public static Bitmap img_temp_green
		{
			get
			{
				if (_img_temp_green == null)
				{
					_img_temp_green = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.temp_green);
				}

				return _img_temp_green;
			}
		}
		static Bitmap _img_temp_red;
		/// <summary>
		/// Read from Resource.Drawable.temp_red.
		/// </summary>
		public static Bitmap img_temp_red
		{
			get
			{
				if (_img_temp_red == null)
				{
					_img_temp_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.temp_red);
				}

				return _img_temp_red;
			}
		}
		static Bitmap _img_three_dots;
		/// <summary>
		/// Cached from Resource.Drawable.three_dots.
		/// </summary>
		public static Bitmap img_three_dots
		{
			get
			{
				if (_img_three_dots == null)
				{
					_img_three_dots = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.three_dots);
				}

				return _img_three_dots;
			}
		}
		static Bitmap _img_time_span;
		/// <summary>
		/// Decodes Resource.Drawable.time_span on first read.
		/// </summary>
		public static Bitmap img_time_span
		{
			get
			{
				if (_img_time_span == null)
				{
					_img_time_span = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.time_span);
				}

				return _img_time_span;
			}
		}
		static Bitmap _img_trips_headline;
		/// <summary>
		/// Read from Resource.Drawable.trips_headline, separate from img_cellMap_trips_icon.
		/// </summary>
		public static Bitmap img_trips_headline
		{
			get
			{
				if (_img_trips_headline == null)
				{
					_img_trips_headline = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.trips_headline);
				}

				return _img_trips_headline;
			}
		}
		static Bitmap _img_unit_filter_selected_Oto;
		/// <summary>
		/// The ID Unit_filter_selected_Oto follows the capitalised pattern of the group filter IDs.
		/// </summary>
		public static Bitmap img_unit_filter_selected_Oto
		{
			get
			{
				if (_img_unit_filter_selected_Oto == null)
				{
					_img_unit_filter_selected_Oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Unit_filter_selected_Oto);
				}

				return _img_unit_filter_selected_Oto;
			}
		}
		static Bitmap _img_unit_filter_unselected_Oto;
		/// <summary>
		/// Read from Resource.Drawable.Unit_filter_unselected_Oto, with "unselected" in lower case
		/// as in the group pair.
		/// </summary>
		public static Bitmap img_unit_filter_unselected_Oto
		{
			get
			{
				if (_img_unit_filter_unselected_Oto == null)
				{
					_img_unit_filter_unselected_Oto = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.Unit_filter_unselected_Oto);
				}

				return _img_unit_filter_unselected_Oto;
			}
		}
		static Bitmap _img_unit_icon_grey;
		/// <summary>
		/// The unit_icon_* colours use the same five colour names as the location_marker_* group,
		/// but they are separate drawables.
		/// </summary>
		public static Bitmap img_unit_icon_grey
		{
			get
			{
				if (_img_unit_icon_grey == null)
				{
					_img_unit_icon_grey = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unit_icon_grey);
				}

				return _img_unit_icon_grey;
			}
		}
		static Bitmap _img_unit_icon_lightGreen;
		/// <summary>
		/// Decodes Resource.Drawable.unit_icon_lightGreen.
		/// </summary>
		public static Bitmap img_unit_icon_lightGreen
		{
			get
			{
				if (_img_unit_icon_lightGreen == null)
				{
					_img_unit_icon_lightGreen = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unit_icon_lightGreen);
				}

				return _img_unit_icon_lightGreen;
			}
		}
		static Bitmap _img_unit_icon_purple;
		/// <summary>
		/// Read from Resource.Drawable.unit_icon_purple.
		/// </summary>
		public static Bitmap img_unit_icon_purple
		{
			get
			{
				if (_img_unit_icon_purple == null)
				{
					_img_unit_icon_purple = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unit_icon_purple);
				}

				return _img_unit_icon_purple;
			}
		}
		static Bitmap _img_unit_icon_red;
		/// <summary>
		/// Cached from Resource.Drawable.unit_icon_red.
		/// </summary>
		public static Bitmap img_unit_icon_red
		{
			get
			{
				if (_img_unit_icon_red == null)
				{
					_img_unit_icon_red = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unit_icon_red);
				}

				return _img_unit_icon_red;
			}
		}
		static Bitmap _img_unit_icon_yellow;
		/// <summary>
		/// Decodes Resource.Drawable.unit_icon_yellow on first use.
		/// </summary>
		public static Bitmap img_unit_icon_yellow
		{
			get
			{
				if (_img_unit_icon_yellow == null)
				{
					_img_unit_icon_yellow = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unit_icon_yellow);
				}

				return _img_unit_icon_yellow;
			}
		}
		static Bitmap _img_unlock_live_map;
		/// <summary>
		/// Counterpart of img_lock_live_map, decoded and cached on its own.
		/// </summary>
		public static Bitmap img_unlock_live_map
		{
			get
			{
				if (_img_unlock_live_map == null)
				{
					_img_unlock_live_map = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.unlock_live_map);
				}

				return _img_unlock_live_map;
			}
		}
		static Bitmap _img_X;
		/// <summary>
		/// Both the property and the ID use a single capital X.
		/// </summary>
		public static Bitmap img_X
		{
			get
			{
				if (_img_X == null)
				{
					_img_X = BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, Resource.Drawable.X);
				}

				return _img_X;
			}
		}
		static Bitmap _img_x_hd;
		static Bitmap _img_analitics_white;
		static Bitmap _img_leehu;
		static Bitmap _img_leehu_bw;
		static Bitmap _img_location;

	}
}
