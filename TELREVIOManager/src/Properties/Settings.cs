using System.Configuration;

namespace TELREVIO.Manager.Properties
{
	internal sealed partial class Settings
	{
		/// <summary>
		/// Mono writes a setting that still holds its default as an empty value, which then reads
		/// back empty; assigning each value first makes it write the value itself.
		/// </summary>
		public override void Save()
		{
			foreach(SettingsProperty property in Properties)
			{
				this[property.Name] = this[property.Name];
			}
			base.Save();
		}
	}
}
