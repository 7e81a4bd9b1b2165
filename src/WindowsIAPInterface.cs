/*
 * Static hub pairing one receiver with one supporter: whichever is assigned second, the
 * supporter's Setup runs with the current receiver, so either assignment order works.
 */
using System;
using System.Collections.Generic;

namespace WindowsIAPInterface {
	// UWP <-> Unity Connector
	public static class MainIAPConnecter {
		static IWindowsIAPReceiver _mainReceiver;
		static IWindowsIAPSupporter _mainSupporter;
		// UWP
		public static IWindowsIAPReceiver MainReceiver { get { return _mainReceiver; } set { 
				_mainReceiver = value;
				// Setup reruns on every receiver assignment, including null, whenever a supporter
				// is present.
				if( _mainSupporter != null ) 
					_mainSupporter.Setup( _mainReceiver );
			} }
		// Unity
		public static IWindowsIAPSupporter MainSupporter { get { return _mainSupporter; } set { 
				_mainSupporter = value;
				// Setup may get a null receiver if none has been assigned yet.
				if( _mainSupporter != null )
					_mainSupporter.Setup( _mainReceiver );
			} }
	}


	// Unity <- UWP
	public class ProductItemData {
		public string Description { get; set; }
		public string FormattedPrice { get; set; }
		public string Name { get; set; }
		public string ProductId { get; set; }
		public bool DurableType { get; set; }
		public string Tag { get; set; }
	}

	// Unity <- UWP
	public interface IWindowsIAPReceiver {
		/// <summary>
		/// Takes a callback that is handed the product list.
		/// </summary>
		Action<Action<List<ProductItemData>>> CallGetIapList { get; set; }
		Action<string, Action<string>>        CallProductPurchase { get; set; }
		Action<string>                        CallReportProductFulfillment { get; set; }
	}

	// Unity -> UWP
	public interface IWindowsIAPSupporter {
		void Setup( IWindowsIAPReceiver receiver );
		
	}
}
