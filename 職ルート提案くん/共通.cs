/*
 * Holds static state shared between forms: every registered job, a route list, the jobs with
 * unknown prerequisites, and two display-flag arrays indexed by tier.
 */
using System.Collections.Generic;

namespace 職ルート提案くん
{
	/* フォーム間で共有するデータ */
	public static class 共通
	{
		public static List<職業> job_list = new List<職業>();
		public static List<職業> job_route = new List<職業>();
		public static List<職業> mikakutei_list = new List<職業>();

		/* 表示フラグ　[1]～[9]が1次職～9次職、[10]がアイテム職、[0]がその他(旅人) */
		public static bool[] fb = new bool[11];	// マスター済み職業
		public static bool[] fb2 = new bool[11];	// 未マスター職業
	}
}
