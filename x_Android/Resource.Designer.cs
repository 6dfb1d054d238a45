namespace x_Android
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7F010100
			public const int anim_controlPanel_Hide_at_Bottom = 2130772224;
			
			// aapt resource value: 0x7F010101
			public const int anim_controlPanel_Hide_on_Top = 2130772225;
			
			// aapt resource value: 0x7F010102
			public const int anim_controlPanel_Show_From_Top = 2130772226;
			
			// aapt resource value: 0x7F010103
			public const int anim_controlPanel_Show_from_Bottom = 2130772227;
			
			// aapt resource value: 0x7F010104
			public const int loading_indicator_anim = 2130772228;
			
			// aapt resource value: 0x7F010105
			public const int progress_bar_anim = 2130772229;
			
			// aapt resource value: 0x7F010106
			public const int scale_from_left = 2130772230;
			
			// aapt resource value: 0x7F010107
			public const int slide_from_left = 2130772231;
			
			// aapt resource value: 0x7F010108
			public const int slide_from_left_layout = 2130772232;
			
			// aapt resource value: 0x7F010109
			public const int slide_from_right = 2130772233;
			
			// aapt resource value: 0x7F01010A
			public const int slide_to_left = 2130772234;
			
			// aapt resource value: 0x7F01010B
			public const int slide_to_left_layout = 2130772235;
			
			// aapt resource value: 0x7F01010C
			public const int slide_to_right = 2130772236;
			
			// aapt resource value: 0x7F01010D
			public const int x_anim_fadeIn = 2130772237;
			
			// aapt resource value: 0x7F01010E
			public const int x_anim_fadeOut = 2130772238;
			
			// aapt resource value: 0x7F01010F
			public const int x_anim_scale_and_fadeIn = 2130772239;
			
			// aapt resource value: 0x7F010110
			public const int x_anim_scale_and_fadeOut = 2130772240;
			
			// aapt resource value: 0x7F010111
			public const int x_anim_scale_from_top = 2130772241;
			
			private Animation()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7F100100
			public const int MyDialogTheme = 2131755264;
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			private Styleable()
			{
			}
		}
	}
}
