// Stand-in for the Android device's API (Mono.Android): the members the app calls, nothing more.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity
	{
		public Resources Resources => new Resources(GetType().Assembly);

		/// <summary>The host starts an activity through this, as Android's performCreate does.</summary>
		public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024,
	}
}

namespace Android.Content.Res
{
	/// <summary>Reads the app's strings.xml, which the app embeds as a resource under that name.</summary>
	public class Resources
	{
		readonly Assembly assembly;

		public Resources(Assembly assembly)
		{
			this.assembly = assembly;
		}

		public string GetString(int id)
		{
			var name = assembly.GetTypes().Single(t => t.Name == "String" && t.DeclaringType?.Name == "Resource")
				.GetFields().Single(f => (int)f.GetRawConstantValue() == id).Name;
			using (var stream = assembly.GetManifestResourceStream("strings.xml"))
			{
				return XDocument.Load(stream).Root.Elements("string").Single(e => (string)e.Attribute("name") == name).Value;
			}
		}
	}
}
