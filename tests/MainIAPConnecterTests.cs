/*
 * Checks that MainIAPConnecter passes its supporter each receiver assigned to MainReceiver, one
 * set before the supporter and one after, in that order; Supporter records every Setup call.
 */
using System;
using System.Collections.Generic;
using WindowsIAPInterface;
using Xunit;

class Receiver : IWindowsIAPReceiver {
	public Action<Action<List<ProductItemData>>> CallGetIapList { get; set; }
	public Action<string, Action<string>> CallProductPurchase { get; set; }
	public Action<string> CallReportProductFulfillment { get; set; }
}

class Supporter : IWindowsIAPSupporter {
	/// <summary>
	/// Keeps receivers in call order, so the assertion also checks order and repeats.
	/// </summary>
	public List<IWindowsIAPReceiver> SetupWith = new List<IWindowsIAPReceiver>();
	public void Setup( IWindowsIAPReceiver receiver ) { SetupWith.Add( receiver ); }
}

public class MainIAPConnecterTests {
	[Fact]
	public void SupporterIsSetUpWithEachReceiver() {
		// Static state outlives a single test, so it is reset first.
		MainIAPConnecter.MainSupporter = null;
		var first = new Receiver();
		var second = new Receiver();
		var supporter = new Supporter();
		MainIAPConnecter.MainReceiver = first;
		MainIAPConnecter.MainSupporter = supporter;
		MainIAPConnecter.MainReceiver = second;
		Assert.Equal( new IWindowsIAPReceiver[] { first, second }, supporter.SetupWith );
	}
}
