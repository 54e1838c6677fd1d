using System;

namespace SyveTra.GigabitSystem.Common
{
	[Serializable]
	public struct BitErrInfo
	{
		public bool IsValid
		{
			get;
			set;
		}

		public int Value
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Members after Screen count up from 1, so Cabinet is 2 and Module is 3; inserting or
	/// reordering a member shifts the codes after it.
	/// </summary>
	public enum DatabaseDBType
	{
		Screen = 1,
		Cabinet,
		Module,
		// Database kinds the coefficient analysis of the correction UI (275) tells apart: the DCS database (rows not cut) and the SQLite 2 database (read from the origin); no code in the tree (numbered apart).
		DCS_DB = 0x4333,
		SQLite2 = 0x4334,
	}

	[Serializable]
	public enum FlashModel
	{
		User,
		Factory
	}

	[Serializable]
	public enum GammaModel
	{
		Normal,
		LSGamma,
		Unknown = 255,
		// The gamma model the LS9952 plug-in (314) gives (gamma exponent with gray level); no code for it was found in the
		// tree, so it is numbered apart (0x2D00 block).
		Index = 0x2D00,
		// The LS9001H plug-in's (019) gamma model; no code for it in the tree (0x2D00 block).
		LeeDlp = 0x2D01,
		// The LS9932 plug-in's (078) gamma model; no code for it in the tree (0x2D00 block).
		Model13Bit = 0x2D02,
		// The LS9937D plug-in's (080) name of the LS chips' gamma model.
		LS9935 = LSGamma
	}

	public enum SourceMode
	{
		None,
		SDR,
		HDR,
		HLG,
		Unknow = 255,
		Close = None,
		// Names the screen-effect accessor (025) uses
		HDR10 = HDR,
		Null = None,
	}

	public enum HDReModeState
	{
		// SDR模式
		SDR = 0,
		// HDR10模式
		HDR10 = 88,
		// HLG模式
		HLG = 120,
		// Names the screen-effect accessor (025) uses; an unknown mode byte has no code (numbered apart)
		HDRMode = HDR10,
		SDRMode = SDR,
		None = 0x2000,
	}

	public enum PQMode
	{
		// ST2084
		ST2084 = 88,
		// ST2086
		ST2086 = 120,
		// Unknow
		Unknow = 255,
		// The hub part (350) uses Close; no code for it was found, so it takes 0, clear of the codes above.
		Close = 0,
		// Names the screen-effect accessor (025) uses: the HDR PQ curve (ST2084), and SDR with the curve off
		HDRMode = ST2084,
		SDRMode = Close,
	}

	public enum FrequencyType
	{
		/// <summary>
		/// Codes run 1 to 5 in declaration order, not version order: V10 is 2 and V21 is 5, so new
		/// members belong at the end.
		/// </summary>
		V20 = 1,
		V10,
		V30,
		V25,
		V21,
		// Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
		_2400hz = 0x10,
		// Field frequencies 025 sets for cabinet-tool chips; no code in the tree (numbered apart)
		Frequency60 = 0x2000,
		Frequency65 = 0x2001,
		// The expert settings' (176) type that needs no second frequency block; no code in the tree (PLACEHOLDER, numbered apart)
		Normal = 0x5641,
	}
}
