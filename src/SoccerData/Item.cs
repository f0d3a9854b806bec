/*
 * Holds one inventory entry of three integers, built by Items.Deserialize from a GETINV record and
 * read back through the getters.
 */
using UnityEngine;
using System;

namespace SoccerData
{
	public class Item : SoccerData
	{
		private int mnTeamID;
		private int mnType;
		private int mnSide;
		
		/// <summary>
		/// The base receives empty strings and DateTime.Now.
		/// </summary>
		public Item (int teamid, int type, int side) : 
	base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty)
		{
			mnTeamID = teamid;
			mnType = type;
			mnSide = side;
		}

		public int getTeamID ()
		{
				return mnTeamID;
		}
	
		public int getType ()
		{
				return mnType;
		}

		public int getSide ()
		{
				return mnSide;
		}


	}
}
