using UnityEngine;


namespace LormeVel.FLE
{
		/// <summary>
		/// The event a DataEventHandlerFunction receives.
		/// </summary>
		public class CEvent {
		}
}
