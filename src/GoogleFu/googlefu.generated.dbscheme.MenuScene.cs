using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu {
//=== WARNING: This file is generated automatically. DO NOT EDIT!=============
//-----------------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class MenuSceneRow : IGoogleFuRow {
		//=== START_OF_MYCLASS_DECLARATION===
		public System.String _en;
		public System.String _tr;
		public System.String _de;
		public System.String _pt;
		public System.String _ru;
		public System.String _ko;
		public System.String _ja;
		public System.String _zh_cn;
		public System.String _ar;
		public System.String _id;
		public System.String _es;
        //=== END_OF_MYCLASS_DECLARATION=== 


		//Constructor
		public MenuSceneRow(System.String __en, System.String __tr, System.String __de, System.String __pt, System.String __ru, System.String __ko, System.String __ja, System.String __zh_cn, System.String __ar, System.String __id, System.String __es)
		{
			this._en = __en;
			this._tr = __tr;
			this._de = __de;
			this._pt = __pt;
			this._ru = __ru;
			this._ko = __ko;
			this._ja = __ja;
			this._zh_cn = __zh_cn;
			this._ar = __ar;
			this._id = __id;
			this._es = __es;
		}

		// Length and [] - get the (i)th item in the column
		public int Length { get {return 11; } }
		public String this[int i] { get {return GetStringDataByIndex(i);} }

        public String GetStringDataByIndex(int index)
        {
			String returnString = String.Empty;

			switch (index)
			{
				case 0:
					returnString = _en.ToString();
					break;
				case 1:
					returnString = _tr.ToString();
					break;
				case 2:
					returnString = _de.ToString();
					break;
				case 3:
					returnString = _pt.ToString();
					break;
				case 4:
					returnString = _ru.ToString();
					break;
				case 5:
					returnString = _ko.ToString();
					break;
				case 6:
					returnString = _ja.ToString();
					break;
				case 7:
					returnString = _zh_cn.ToString();
					break;
				case 8:
					returnString = _ar.ToString();
					break;
				case 9:
					returnString = _id.ToString();
					break;
				case 10:
					returnString = _es.ToString();
					break;
			}

			return returnString;
        }

		public String GetStringData(String colID)
		{
			String returnString = String.Empty;

			switch (colID.ToLower())
			{
				case "en":
					returnString = _en.ToString();
					break;
				case "tr":
					returnString = _tr.ToString();
					break;
				case "de":
					returnString = _de.ToString();
					break;
				case "pt":
					returnString = _pt.ToString();
					break;
				case "ru":
					returnString = _ru.ToString();
					break;
				case "ko":
					returnString = _ko.ToString();
					break;
				case "ja":
					returnString = _ja.ToString();
					break;
				case "zh-cn":
					returnString = _zh_cn.ToString();
					break;
				case "ar":
					returnString = _ar.ToString();
					break;
				case "id":
					returnString = _id.ToString();
					break;
				case "es":
					returnString = _es.ToString();
					break;
			}

			return returnString;
		}


        public override String ToString()
        {
            String returnString = String.Empty;

            returnString += "{en : " + _en.ToString() + "} ";
            returnString += "{tr : " + _tr.ToString() + "} ";
            returnString += "{de : " + _de.ToString() + "} ";
            returnString += "{pt : " + _pt.ToString() + "} ";
            returnString += "{ru : " + _ru.ToString() + "} ";
            returnString += "{ko : " + _ko.ToString() + "} ";
            returnString += "{ja : " + _ja.ToString() + "} ";
            returnString += "{zh-cn : " + _zh_cn.ToString() + "} ";
            returnString += "{ar : " + _ar.ToString() + "} ";
            returnString += "{id : " + _id.ToString() + "} ";
            returnString += "{es : " + _es.ToString() + "} ";

            return returnString;
        }
		

		#region HELPER_METHODS
		//===START_OF_CUSTOM_CLASS_HELPERS===
		//===END_OF_CUSTOM_CLASS_HELPERS=== 
		#endregion
	}
	
	public class MenuScene : GoogleFuComponentBase, IGoogleFuDB {
		//=== START_OF_CUSTOMVARS_SECTION===
		//===END_OF_CUSTOMVARS_SECTION=== 
		//Enum of rowNames
		public enum rowIds
		{
			ID_ACCELERATION = 0,
			ID_BACK = 1,
			ID_BASIC = 2,
			ID_BUY = 3,
			ID_CALIBRATE = 4,
			ID_CLOSE = 5,
			ID_COIN = 6,
			ID_CONGRATULATIONS = 7,
			ID_CONTROL = 8,
			ID_CRASHED = 9,
			ID_DAMAGE = 10,
			ID_DIFFICULT = 11,
			ID_DOWN = 12,
			ID_EASY = 13,
			ID_EXCELLENT = 14,
			ID_EXIT = 15,
			ID_FAST = 16,
			ID_FINISH = 17,
			ID_GAMEOVER = 18,
			ID_GAMEWIN = 19,
			ID_GETGOLD = 20,
			ID_GO = 21,
			ID_GRAPHICS = 22,
			ID_HARD = 23,
			ID_HEALTH = 24,
			ID_HELLO = 25,
			ID_HIGHSCORE = 26,
			ID_JUMP = 27,
			ID_LANGUAGE = 28,
			ID_LEFT = 29,
			ID_LEVELCOMPLETED = 30,
			ID_LOCKED = 31,
			ID_MAINMENU = 32,
			ID_MEDIUM = 33,
			ID_MISSIONCOMPLETED = 34,
			ID_MISSIONFAILED = 35,
			ID_MOREGAMES = 36,
			ID_MUSIC = 37,
			ID_NEW = 38,
			ID_NEWVERSION = 39,
			ID_NEXT = 40,
			ID_OFF = 41,
			ID_ON = 42,
			ID_OPEN = 43,
			ID_PLAY = 44,
			ID_PLAYAGAIN = 45,
			ID_PLEASEWAIT = 46,
			ID_READY = 47,
			ID_RELOAD = 48,
			ID_REPAIR = 49,
			ID_RIGHT = 50,
			ID_SELECT = 51,
			ID_SETTINGS = 52,
			ID_SHARE = 53,
			ID_SKIP = 54,
			ID_SOUND = 55,
			ID_SPEED = 56,
			ID_START = 57,
			ID_THANKS = 58,
			ID_TIME = 59,
			ID_TOTAL = 60,
			ID_UP = 61,
			ID_UPGRADE = 62,
			ID_VETERAN = 63,
			ID_VOTEFORUS = 64,
			ID_WARNING = 65,
			ID_YOULOSE = 66,
			ID_YOUWIN = 67
		}
			
		public String[] rowNames = {
			"ID_ACCELERATION"
			, "ID_BACK"
			, "ID_BASIC"
			, "ID_BUY"
			, "ID_CALIBRATE"
			, "ID_CLOSE"
			, "ID_COIN"
			, "ID_CONGRATULATIONS"
			, "ID_CONTROL"
			, "ID_CRASHED"
			, "ID_DAMAGE"
			, "ID_DIFFICULT"
			, "ID_DOWN"
			, "ID_EASY"
			, "ID_EXCELLENT"
			, "ID_EXIT"
			, "ID_FAST"
			, "ID_FINISH"
			, "ID_GAMEOVER"
			, "ID_GAMEWIN"
			, "ID_GETGOLD"
			, "ID_GO"
			, "ID_GRAPHICS"
			, "ID_HARD"
			, "ID_HEALTH"
			, "ID_HELLO"
			, "ID_HIGHSCORE"
			, "ID_JUMP"
			, "ID_LANGUAGE"
			, "ID_LEFT"
			, "ID_LEVELCOMPLETED"
			, "ID_LOCKED"
			, "ID_MAINMENU"
			, "ID_MEDIUM"
			, "ID_MISSIONCOMPLETED"
			, "ID_MISSIONFAILED"
			, "ID_MOREGAMES"
			, "ID_MUSIC"
			, "ID_NEW"
			, "ID_NEWVERSION"
			, "ID_NEXT"
			, "ID_OFF"
			, "ID_ON"
			, "ID_OPEN"
			, "ID_PLAY"
			, "ID_PLAYAGAIN"
			, "ID_PLEASEWAIT"
			, "ID_READY"
			, "ID_RELOAD"
			, "ID_REPAIR"
			, "ID_RIGHT"
			, "ID_SELECT"
			, "ID_SETTINGS"
			, "ID_SHARE"
			, "ID_SKIP"
			, "ID_SOUND"
			, "ID_SPEED"
			, "ID_START"
			, "ID_THANKS"
			, "ID_TIME"
			, "ID_TOTAL"
			, "ID_UP"
			, "ID_UPGRADE"
			, "ID_VETERAN"
			, "ID_VOTEFORUS"
			, "ID_WARNING"
			, "ID_YOULOSE"
			, "ID_YOUWIN"	
		};		

		// rows
		public List<MenuSceneRow> Rows = new List<MenuSceneRow>();
		
		void Awake()
		{
			DontDestroyOnLoad(this);
		}
		
		public override void AddRowGeneric(List<System.String> input)
		{
			Rows.Add(new MenuSceneRow(input[0] 
				, input[1] 
				, input[2] 
				, input[3] 
				, input[4] 
				, input[5] 
				, input[6] 
				, input[7] 
				, input[8] 
				, input[9] 
				, input[10]));
		}

		public override void Clear()
		{
			Rows.Clear();
		}
			
		// Interface implementation to get a row by the enumeration or name.
		public IGoogleFuRow GetGenRow(System.String in_RowString)
		{
			IGoogleFuRow returnRow = null;
			try
			{		
				returnRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return returnRow;
		}
		public IGoogleFuRow GetGenRow(rowIds in_RowID)
		{
			IGoogleFuRow returnRow = null;
			try
			{						
				returnRow = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{	
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return returnRow;
		}
		
		// gets row pertaining to index. Index should be the lines from the excel spreadsheet, not including column header. ex: row 1 starts the second line of the excel.
		public MenuSceneRow GetRow(rowIds in_RowID)
		{
			MenuSceneRow returnRow = null;
			try
			{						
				returnRow = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{	
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return returnRow;
		}
		public MenuSceneRow GetRow(System.String in_RowString)
		{
			MenuSceneRow returnRow = null;
			try
			{		
				returnRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return returnRow;
		}
	}
}
