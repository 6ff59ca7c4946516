// Stand-in for the app store's billing service (no store here): written from its callers here, every
// purchase answers unpaid, unless a test's own PayNext() call pays the next one.
public static class Billing
{
	static bool payNext;

	// Only a test calls this: the next Purchase answers paid, once
	public static void PayNext ()
	{
		payNext = true;
	}

	public static bool Purchase (string productId, out string receipt, out string error)
	{
		bool paid = payNext;
		payNext = false;
		receipt = paid ? "receipt " + productId : null;
		error = paid ? null : "not paid";
		return paid;
	}
}
