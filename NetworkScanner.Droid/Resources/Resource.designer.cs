// Ids as aapt numbers them for the files under Resources/.
namespace NetworkScanner.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Layout
		{
			// aapt resource value: 0x7F020000
			public const int Tabbar = 2130837504;
			// aapt resource value: 0x7F020001
			public const int Toolbar = 2130837505;
		}

		public partial class String
		{
			// aapt resource value: 0x7F030000
			public const int app_name = 2130903040;
			// aapt resource value: 0x7F030001
			public const int KeyStoneText = 2130903041;
		}

		public partial class Style
		{
			// aapt resource value: 0x7F040000
			public const int MyTheme = 2130968576;
		}
	}
}
