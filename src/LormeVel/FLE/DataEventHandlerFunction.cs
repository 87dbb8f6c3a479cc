/*
 * Declares a callback type that takes one CEvent and returns nothing.
 */
using UnityEngine;


namespace LormeVel.FLE
{
		public delegate void  DataEventHandlerFunction(CEvent e) ;		
}
