namespace Melbenex.Tama.Rlid17
{
	using Melbenex.Tam.Registers;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Application specific part of the RLD between TAMA and the FPGA.
	/// </summary>
	public interface Subscriptions
	{
		#region Publications

		#region Publisher 0
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_0 { [TamaRegisterComposite(Offset = 0x0000, ShadowOffset = 0x0000)] get; }
		#endregion

		#region Publisher 1
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_1 { [TamaRegisterComposite(Offset = 0x0040, ShadowOffset = 0x0040)] get; }
		#endregion

		#region Publisher 2
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_2 { [TamaRegisterComposite(Offset = 0x0080, ShadowOffset = 0x0080)] get; }
		#endregion

		#region Publisher 3
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_3 { [TamaRegisterComposite(Offset = 0x00C0, ShadowOffset = 0x00C0)] get; }
		#endregion

		#region Publisher 4
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_4 { [TamaRegisterComposite(Offset = 0x0100, ShadowOffset = 0x0100)] get; }
		#endregion

		#region Publisher 5
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_5 { [TamaRegisterComposite(Offset = 0x0140, ShadowOffset = 0x0140)] get; }
		#endregion

		#region Publisher 6
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_6 { [TamaRegisterComposite(Offset = 0x0180, ShadowOffset = 0x0180)] get; }
		#endregion

		#region Publisher 7
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_7 { [TamaRegisterComposite(Offset = 0x01C0, ShadowOffset = 0x01C0)] get; }
		#endregion

		#region Publisher 8
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_8 { [TamaRegisterComposite(Offset = 0x0200, ShadowOffset = 0x0200)] get; }
		#endregion

		#region Publisher 9
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_9 { [TamaRegisterComposite(Offset = 0x0240, ShadowOffset = 0x0240)] get; }
		#endregion

		#region Publisher 10
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_10 { [TamaRegisterComposite(Offset = 0x0280, ShadowOffset = 0x0280)] get; }
		#endregion

		#region Publisher 11
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_11 { [TamaRegisterComposite(Offset = 0x02C0, ShadowOffset = 0x02C0)] get; }
		#endregion

		#region Publisher 12
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_12 { [TamaRegisterComposite(Offset = 0x0300, ShadowOffset = 0x0300)] get; }
		#endregion

		#region Publisher 13
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_13 { [TamaRegisterComposite(Offset = 0x0340, ShadowOffset = 0x0340)] get; }
		#endregion

		#region Publisher 14
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_14 { [TamaRegisterComposite(Offset = 0x0380, ShadowOffset = 0x0380)] get; }
		#endregion

		#region Publisher 15
		/// <summary>
		/// Publisher parameters.
		/// </summary>
		PublicationParameters Publishers_15 { [TamaRegisterComposite(Offset = 0x03C0, ShadowOffset = 0x03C0)] get; }
		#endregion

		#endregion

		#region Subscriptions

		#region Subscriber 0
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_0 { [TamaRegisterComposite(Offset = 0x0400, ShadowOffset = 0x0400)] get; }
		#endregion

		#region Subscriber 1
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_1 { [TamaRegisterComposite(Offset = 0x0420, ShadowOffset = 0x0420)] get; }
		#endregion

		#region Subscriber 2
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_2 { [TamaRegisterComposite(Offset = 0x0440, ShadowOffset = 0x0440)] get; }
		#endregion

		#region Subscriber 3
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_3 { [TamaRegisterComposite(Offset = 0x0460, ShadowOffset = 0x0460)] get; }
		#endregion

		#region Subscriber 4
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_4 { [TamaRegisterComposite(Offset = 0x0480, ShadowOffset = 0x0480)] get; }
		#endregion

		#region Subscriber 5
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_5 { [TamaRegisterComposite(Offset = 0x04A0, ShadowOffset = 0x04A0)] get; }
		#endregion

		#region Subscriber 6
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_6 { [TamaRegisterComposite(Offset = 0x04C0, ShadowOffset = 0x04C0)] get; }
		#endregion

		#region Subscriber 7
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_7 { [TamaRegisterComposite(Offset = 0x04E0, ShadowOffset = 0x04E0)] get; }
		#endregion

		#region Subscriber 8
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_8 { [TamaRegisterComposite(Offset = 0x0500, ShadowOffset = 0x0500)] get; }
		#endregion

		#region Subscriber 9
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_9 { [TamaRegisterComposite(Offset = 0x0520, ShadowOffset = 0x0520)] get; }
		#endregion

		#region Subscriber 10
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_10 { [TamaRegisterComposite(Offset = 0x0540, ShadowOffset = 0x0540)] get; }
		#endregion

		#region Subscriber 11
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_11 { [TamaRegisterComposite(Offset = 0x0560, ShadowOffset = 0x0560)] get; }
		#endregion

		#region Subscriber 12
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_12 { [TamaRegisterComposite(Offset = 0x0580, ShadowOffset = 0x0580)] get; }
		#endregion

		#region Subscriber 13
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_13 { [TamaRegisterComposite(Offset = 0x05A0, ShadowOffset = 0x05A0)] get; }
		#endregion

		#region Subscriber 14
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_14 { [TamaRegisterComposite(Offset = 0x05C0, ShadowOffset = 0x05C0)] get; }
		#endregion

		#region Subscriber 15
		/// <summary>
		/// Subscriber parameters.
		/// </summary>
		SubscriptionParameters Subscribers_15 { [TamaRegisterComposite(Offset = 0x05E0, ShadowOffset = 0x05E0)] get; }
		#endregion

		#endregion
	}
}
