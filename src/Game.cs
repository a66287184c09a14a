/*
 * Lazily creates one shared Game that passes event packets and finished HTTP requests on to its
 * assigned NetController.
 */
using UnityEngine;
using System.Collections.Generic;

public class Game
{
		private static Game instance;
		public List<GameStateListener> handler = new List<GameStateListener> ();

		public static Game Instance {
				get {
						if (instance == null) {
								instance = new Game ();

						}
						return instance;
				}
		}

		public NetController netControl{ get; set; }

	  	public   void ProcessKEvent(int eventId, byte[] data)
		{

				// netControl must be assigned before either forwarding method runs.
				netControl.addPackage(eventId, data);
		}

		public void RequestHttpComplete (WWW www)
		{
				netControl.processHTTP (www);

		}
}
