/*
 * Description attribute keyed by a resource name. It overrides ResourceManager and Culture so both
 * come from this library's generated Resources class rather than the base class's.
 */
#region Using Directives

using System.Globalization;
using System.Resources;

#endregion

namespace WelmeBex.Utilities
{
	/// <summary>
	/// AttributeTargets.All lets the attribute sit on any type, member or parameter.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class UtilitiesResourcefulDescriptionAttribute : WelmeBex.Resources.ResourcefulDescriptionAttribute
	{
		#region Methods
		
		public UtilitiesResourcefulDescriptionAttribute(string resourceKey) : 
				base(resourceKey)
		{
		}
		
		#endregion
		
		#region Properties
		
		public override ResourceManager ResourceManager
		{
			get 
			{ 
				return WelmeBex.Utilities.Properties.Resources.ResourceManager; 
			}
		}
		
		public override CultureInfo Culture
		{
			get 
			{ 
				return WelmeBex.Utilities.Properties.Resources.Culture;
			}
		}
		
		#endregion

	}
}
