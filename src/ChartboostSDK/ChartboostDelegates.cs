using System ;

namespace ChartboostSDK {
/// <summary>
/// An CBLevelType identifying the type of a level event.
/// </summary>

public enum CBLevelType {
	/// <summary>
	/// The values start at 1, so default(CBLevelType), which is 0, matches no member.
	/// </summary>
	HIGHEST_LEVEL_REACHED		= 1, /**< Type for reaching a new highest level. */
	CURRENT_AREA				= 2, /**< Type for completing current area. */
	CHARACTER_LEVEL				= 3, /**< Type for progressing a character level (including starting the game). */
	OTHER_SEQUENTIAL			= 4, /**< Type for progressing any sequential achievement. */
	OTHER_NONSEQUENTIAL			= 5, /**< Type for progressing any non-sequential achievement. */
};

/// <summary>
/// An CBClickError identifying the type of a click error event.
/// </summary>

public enum CBClickError {
	/// <summary>
	/// The codes are explicit and start at 0. Keep existing values when adding new ones.
	/// </summary>
	UriInvalid					= 0, /**< Error opening URL with Uri.parse. */
	UriUnrecognized				= 1, /**< Error determining URL handler with Intent.resolveActivity. */
	AgeGateFailure				= 2, /**< Parental age gate failure. */
	Internal					= 3, /**< Something went wrong inside the Chartboost SDK. */
};

/// <summary>
/// Ignore is 0, so it is the default for fields of this type.
/// </summary>
public enum CBStatusBarBehavior {
	Ignore						= 0, /**< The status bar is ignored by the Chartboost SDK, It is up to the user to show/hide it as needed. */
	RespectButtons				= 1, /**< The Chartboost SDK will show the status bar if necessary when displaying interstitials or more-apps. */
	Respect						= 2, /**< The status bar will always be shown by the Chartboost SDK. */
};

}
