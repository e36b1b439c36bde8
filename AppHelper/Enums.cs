/*
 * Shared enums for device kinds used in ad lookup, font weights and video source kinds.
 */
namespace AppHelper
{
	public enum DeviceType
	{
		Iphone,
		Ipad,
		Droid,
		Windows,
		WindowsPhone,
	}

	public enum FontType
	{
		Bold,
		Light,
		Medium,
		Regular,
		SemiBold,
		Thin,
		UltraLight
	}

	public enum SourceType
	{
		Youtube,
		Dailymotion,
	}
}
