/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
using UnityEngine;


namespace LormeVel.FLE
{
		public delegate void  EventHandlerFunction() ;		
}
