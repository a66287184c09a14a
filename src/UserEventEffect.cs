/*
 * Holds a list of int event codes. NEW_MAP and LEVEL_UP are mutable statics, and LEVEL_UP starts
 * at 0.
 */
using System.Collections.Generic;



public class UserEventEffect {

   public static int NEW_MAP = 1;   
   public static int LEVEL_UP ;
   public List<int> lstEvent = new List<int>();
	public UserEventEffect () {
		
	}
}
