#pragma warning disable 1591

/// <summary>
/// Declared outside any namespace, so no using directive is needed to reference it.
/// </summary>
public enum BannerType {
    /// <summary>
    /// The values follow declaration order, from BANNER = 0 to SMART_BANNER = 4. Inserting a member
    /// shifts every value after it.
    /// </summary>
    BANNER,
    MEDIUM_RECTANGLE,
    IAB_BANNER,
    LEADERBOARD,
    /// <summary>
    /// Append new sizes after this member to keep the existing values stable.
    /// </summary>
    SMART_BANNER,
}

namespace GoogleMobileAds.Api {
    using System;
    using System.Linq;
    using GoogleMobileAds.Common;

    /// <summary>
    /// Type that represents the possible types of an InAppPurchase to a custom action.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// Custom action failed to resolve InAppPurchase.
        /// </summary>
        Failure,

        /// <summary>
        /// Custom action successfully resolved InAppPurchase.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase was cancelled. Custom action doesn't invoke DidInAppPurchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Purchase is invalid.
        /// </summary>
        InvalidProduct,
    }

    /// <summary>
    /// Type that represents position constants used to position banners on the screen.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Position at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Position at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Position at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Position at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Position at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Position at the bottom right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Position in the center of the screen.
        /// </summary>
        Center
    }

    /// <summary>
    /// CustomTemplate is 0, so it is also the value of an uninitialised field of this type.
    /// </summary>
    public enum NativeAdType {
        CustomTemplate
    }

    /// <summary>
    /// IMPORTANT: Only for use on Android. Do NOT use this on iOS.
    ///
    /// The interface that contains method to handle in-app purchase
    /// on Android.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {
        /// <summary>
        /// Processes the in-app purchase for Android.
        /// </summary>
        /// <param name="result">IInAppPurchaseResult that represents an in-app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Call this method to check if a purchase of the given product is valid.
        /// </summary>
        /// <param name="sku">Product identifier of the purchased item.</param>
        /// <returns>True if the purchase is valid.
        /// False otherwise.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public Android key.
        ///
        /// You can find this by 1) navigating to the Google Play developer page,
        /// 2) selecting Services & APIs.
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// IMPORTANT: Only for use on Android. Do NOT use this on iOS.
    ///
    /// The interface that contains properties of an in-app purchase from
    /// Android store.
    /// </summary>
    public interface IInAppPurchaseResult {
        /// <summary>
        /// Gets the product identifier / "sku" of the item that was purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finish the purchase transaction. This allows purchasing the same item again in the case of
        /// consumable, and perhaps subscriptions.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// A null-safe handler for a custom in-app purchase.
    ///
    /// Use this to avoid crashing when the attached object is null / destroyed.
    /// </summary>
    public interface ICustomInAppPurchase {
        /// <summary>
        /// Gets the product identifier / "sku" of the item that was purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the custom action resolution of a custom InAppPurchase.
        /// </summary>
        /// <param name="resolution">Result of custom action execution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// A processor for custom in-app purchased items. Use this to add gems, gold bars, etc.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor {
        /// <summary>
        /// The action to execute to handle the in-app purchase.
        /// </summary>
        /// <param name="purchase">ICustomInAppPurchase to be executed.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
