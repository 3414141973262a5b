using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// User-scoped settings that choose which parts of the wind and cloud layers are spoken.
	/// </summary>
	public sealed partial class Weather : ApplicationSettingsBase
	{
		public static Weather Default { get; } = (Weather)Synchronized(new Weather());

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_CloudCoverage
		{
			get { return (bool)this[nameof(CloudLayer_CloudCoverage)]; }
			set { this[nameof(CloudLayer_CloudCoverage)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_CloudType
		{
			get { return (bool)this[nameof(CloudLayer_CloudType)]; }
			set { this[nameof(CloudLayer_CloudType)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_DistanceToBottom
		{
			get { return (bool)this[nameof(CloudLayer_DistanceToBottom)]; }
			set { this[nameof(CloudLayer_DistanceToBottom)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_DistanceToCloudAbove
		{
			get { return (bool)this[nameof(CloudLayer_DistanceToCloudAbove)]; }
			set { this[nameof(CloudLayer_DistanceToCloudAbove)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_DistanceToCloudBelow
		{
			get { return (bool)this[nameof(CloudLayer_DistanceToCloudBelow)]; }
			set { this[nameof(CloudLayer_DistanceToCloudBelow)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_DistanceToTop
		{
			get { return (bool)this[nameof(CloudLayer_DistanceToTop)]; }
			set { this[nameof(CloudLayer_DistanceToTop)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_Icing
		{
			get { return (bool)this[nameof(CloudLayer_Icing)]; }
			set { this[nameof(CloudLayer_Icing)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_InCloud
		{
			get { return (bool)this[nameof(CloudLayer_InCloud)]; }
			set { this[nameof(CloudLayer_InCloud)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_NoCloudsAbove
		{
			get { return (bool)this[nameof(CloudLayer_NoCloudsAbove)]; }
			set { this[nameof(CloudLayer_NoCloudsAbove)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_NoCloudsBelow
		{
			get { return (bool)this[nameof(CloudLayer_NoCloudsBelow)]; }
			set { this[nameof(CloudLayer_NoCloudsBelow)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_OutOfCloud
		{
			get { return (bool)this[nameof(CloudLayer_OutOfCloud)]; }
			set { this[nameof(CloudLayer_OutOfCloud)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_PrecipitationRate
		{
			get { return (bool)this[nameof(CloudLayer_PrecipitationRate)]; }
			set { this[nameof(CloudLayer_PrecipitationRate)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_PrecipitationType
		{
			get { return (bool)this[nameof(CloudLayer_PrecipitationType)]; }
			set { this[nameof(CloudLayer_PrecipitationType)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloudLayer_Turbulence
		{
			get { return (bool)this[nameof(CloudLayer_Turbulence)]; }
			set { this[nameof(CloudLayer_Turbulence)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Direction
		{
			get { return (bool)this[nameof(WindLayer_Direction)]; }
			set { this[nameof(WindLayer_Direction)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Gust
		{
			get { return (bool)this[nameof(WindLayer_Gust)]; }
			set { this[nameof(WindLayer_Gust)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Shear
		{
			get { return (bool)this[nameof(WindLayer_Shear)]; }
			set { this[nameof(WindLayer_Shear)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Speed
		{
			get { return (bool)this[nameof(WindLayer_Speed)]; }
			set { this[nameof(WindLayer_Speed)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Turbulence
		{
			get { return (bool)this[nameof(WindLayer_Turbulence)]; }
			set { this[nameof(WindLayer_Turbulence)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_UpperAltitude
		{
			get { return (bool)this[nameof(WindLayer_UpperAltitude)]; }
			set { this[nameof(WindLayer_UpperAltitude)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool WindLayer_Visibility
		{
			get { return (bool)this[nameof(WindLayer_Visibility)]; }
			set { this[nameof(WindLayer_Visibility)] = value; }
		}
	}
}
