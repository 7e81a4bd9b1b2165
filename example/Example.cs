// The two callers: a game's supporter and a UWP app's receiver. The store is a stand-in that answers every purchase NotPurchased.
#:project ../src/WindowsIAPInterface.csproj
#nullable disable
using WindowsIAPInterface;

// Connects a console game to a store that lists each command-line argument as a product and
// answers every purchase "NotPurchased"; Setup fetches the list, then buys each item and prints
// the result.
MainIAPConnecter.MainSupporter = new Game();
MainIAPConnecter.MainReceiver = new Store {
	CallGetIapList = done => done( args.Select( id => new ProductItemData { ProductId = id, Name = id, FormattedPrice = "$0.99" } ).ToList() ),
	CallProductPurchase = ( id, done ) => done( "NotPurchased" )
};

class Store : IWindowsIAPReceiver {
	public Action<Action<List<ProductItemData>>> CallGetIapList { get; set; }
	public Action<string, Action<string>> CallProductPurchase { get; set; }
	public Action<string> CallReportProductFulfillment { get; set; }
}

class Game : IWindowsIAPSupporter {
	public void Setup( IWindowsIAPReceiver receiver ) {
		// Without a receiver there is nothing to call, so Setup just prints and returns.
		if( receiver == null ) {
			Console.WriteLine( "Waiting for the UWP side" );
			return;
		}
		// Purchases start inside the list callback, so they run only after the list arrives.
		receiver.CallGetIapList( list => {
			foreach( var item in list )
				receiver.CallProductPurchase( item.ProductId, result => Console.WriteLine( item.Name + " " + item.FormattedPrice + ": " + result ) );
		} );
	}
}
