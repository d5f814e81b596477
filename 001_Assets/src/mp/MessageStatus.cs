namespace mp{
		//status of message sending
		public enum MessageStatus{
			/// <summary>
			/// NotSent is first at 0, so a fresh value starts as not sent.
			/// </summary>
			NotSent,
			Pending,
			Billed,
			Failed
		}
	}
