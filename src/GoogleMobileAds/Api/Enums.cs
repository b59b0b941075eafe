/*
 * Declares the ad API's enums for user gender, on-screen ad anchor positions and native ad type,
 * each with explicit integer values.
 */
using System;

namespace GoogleMobileAds.Api
{
    // Enum representing the gender options for a user.
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }

    // Enum representing the ad screen positions.
    public enum AdPosition {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6
    };

    // Enum representing the native ad types to build the AdLoaderClient.
    public enum NativeAdType
    {
        /// <summary>
        /// CustomTemplate is the only native ad type, and as 0 it is also the enum's default value.
        /// </summary>
        CustomTemplate = 0,
    }
}
