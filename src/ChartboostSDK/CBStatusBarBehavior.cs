namespace ChartboostSDK
{
	/// <summary>
	/// Status bar behavior when displaying interactive webpages.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Values are 0, 1 and 2 in declaration order.
		/// </summary>
		Ignore,
		RespectButtons,
		Respect
	}
}
