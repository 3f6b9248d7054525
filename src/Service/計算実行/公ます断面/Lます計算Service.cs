/*
 * Computes the quantity sheet for one L-type ます cross-section. 計算諸元作成 runs first: it turns the
 * view-model strings and the 桝 master row into a Lます_計算諸元 of truncated dimensions, per-zone areas
 * and L-gutter thicknesses. Every other method reads that object and returns rows for one work
 * item: 計算諸元, cutting, breaking, crushed-stone and sand excavation, subgrade excavation, backfill,
 * pipe laying, connection and restoration. Each row carries formula text, a value string and
 * unit-price data from 単価Util. Rows holding only 変更不可行フラグ and a 式 such as 舗装部, L桝部, L形部 or 計 serve
 * as zone labels. The subgrade and backfill methods also append mirror rows to a list the caller
 * supplies.
 */
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;

namespace 精算システム_公ます.Service.計算実行.公ます断面
{
	/// <summary>
	/// Declares no fields of its own, so each method depends only on its arguments, the Lます_計算諸元
	/// built by 計算諸元作成, and the static Util helpers it calls.
	/// </summary>
	public class Lます計算Service : 断面計算BaseService
	{
		/// <summary>
		/// Lます計算諸元の作成
		/// </summary>
		/// <param name="公ます_掘削幅"></param>
		/// <param name="桝データ"></param>
		/// <param name="公ます断面vm"></param>
		/// <returns></returns>
		public Lます_計算諸元 計算諸元作成(string 公ます_掘削幅, 桝EntityDataModel 桝データ, 公ます断面ViewModel 公ます断面vm)
		{
			/*
			 *  計算する為に、小数点以下3桁以降を切り捨て
			 */

			//掘削幅
			//掘削幅が未入力の場合は公ます_掘削幅を適用する
			var 掘削幅 = string.IsNullOrWhiteSpace(公ます断面vm.掘削幅)
				?
				公ます_掘削幅.ConvertTo3DP_計算用()
				:
				公ます断面vm.掘削幅.ConvertTo3DP_計算用();

			//掘削延長
			var 掘削延長 = 公ます断面vm.掘削延長.ConvertTo3DP_計算用();
			//共通　掘削・埋戻　舗装控除面積
			var 舗装控除面積 = 公ます断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
			// Depth is truncated like the width and length above it. When the view-model 掘削幅 is
			// blank, the caller's 公ます_掘削幅 is used instead, and every area below is built on that
			// width.
			var 掘削深 = 公ます断面vm.掘削深.ConvertTo3DP_計算用();

			//L形幅
			var L形幅 = 公ます断面vm.桝_L型側溝_幅.ConvertTo3DP_計算用();
			//舗装部延長
			var 舗装部延長 = 掘削延長 - L形幅;
			//L桝蓋面積
			var L桝蓋面積 = 計算Util.面積計算(桝データ.L桝蓋幅, 桝データ.L桝蓋長);
			//桝本体面積
			var 桝本体面積 = 桝Util.桝本体面積の取得(桝データ.ComboBoxCode);
			//L形面積（L桝部）
			var L形面積_L桝部 = 計算Util.面積計算(桝データ.L桝蓋幅, L形幅);
			//L形面積（側溝部）
			var L形面積_側溝部 = 計算Util.面積計算(掘削幅 - 桝データ.L桝蓋幅, L形幅);
			//舗装版破砕面積
			var 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - L形面積_L桝部 - L形面積_側溝部 - 舗装控除面積;
			//舗装部掘削面積
			var 舗装部掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長) - L形面積_L桝部 - L形面積_側溝部;
			//舗装部埋戻面積
			var 舗装部埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長) - L桝蓋面積 - L形面積_側溝部;
			//舗装部復旧面積
			var 舗装部復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - L桝蓋面積 - L形面積_側溝部 - 舗装控除面積;
			//L桝部破砕面積
			var L桝部破砕面積 = L形面積_L桝部;
			//L桝部掘削面積
			var L桝部掘削面積 = L形面積_L桝部;
			//L桝部埋戻面積
			var L桝部埋戻面積 = L桝蓋面積 - 桝本体面積;
			//L桝部復旧面積
			var L桝部復旧面積 = L桝蓋面積;
			//L形部破砕面積
			var L形部破砕面積 = L形面積_側溝部;
			//L形部掘削面積
			var L形部掘削面積 = L形面積_側溝部;
			//L形部埋戻面積
			var L形部埋戻面積 = L形面積_側溝部;
			//L形部復旧面積
			var L形部復旧面積 = L形面積_側溝部;

			//L形側溝 ブロック厚・基礎Co厚・基礎砕石厚・総厚
			var L形側溝_ブロック厚 = 公ます断面vm.桝_L型側溝_ブロック厚.ConvertToDecimal();
			// The three L-gutter thicknesses go through ConvertToDecimal rather than
			// ConvertTo3DP_計算用, so unlike the dimensions above they are not truncated here.
			var L形側溝_基礎Co厚 = 公ます断面vm.桝_L型側溝_基礎Co厚.ConvertToDecimal();
			var L形側溝_基礎砕石厚 = 公ます断面vm.桝_L型側溝_砕石厚.ConvertToDecimal();
			// The total thickness is later subtracted from 掘削深 for the L桝部 and L形部 excavation and
			// backfill depths, and it is the thickness passed to the L形部 cutting price lookup. For
			// example, 0.150 + 0.100 + 0.100 gives 0.350.
			var L形側溝総厚 = L形側溝_ブロック厚 + L形側溝_基礎Co厚 + L形側溝_基礎砕石厚;

			// The four 舗装部 areas differ only in what they subtract. Breaking and excavation remove
			// L形面積_L桝部; backfill and restoration remove L桝蓋面積 instead; breaking and restoration
			// also remove 舗装控除面積. For example, with 掘削幅×掘削延長 at 2.000, L形面積_L桝部 0.200, L形面積_側溝部
			// 0.300, 舗装控除面積 0.100 and L桝蓋面積 0.250, breaking is 1.400, excavation 1.500, backfill
			// 1.450 and restoration 1.350. All four L形部 areas equal L形面積_側溝部.
			var L桝計算諸元 = new Lます_計算諸元()
			{
				L形幅 = L形幅,
				L桝蓋幅 = 桝データ.L桝蓋幅,
				L桝蓋長 = 桝データ.L桝蓋長,
				舗装控除面積 = 舗装控除面積,
				桝本体面積 = 桝本体面積,
				掘削幅 = 掘削幅,
				掘削延長 = 掘削延長,
				掘削深 = 掘削深,
				舗装部延長 = 舗装部延長,
				L桝蓋面積 = L桝蓋面積,
				L形面積_L桝部 = L形面積_L桝部,
				L形面積_側溝部 = L形面積_側溝部,
				舗装版破砕面積 = 舗装版破砕面積,
				舗装部掘削面積 = 舗装部掘削面積,
				舗装部埋戻面積 = 舗装部埋戻面積,
				舗装部復旧面積 = 舗装部復旧面積,

				L桝部破砕面積 = L桝部破砕面積,
				L桝部掘削面積 = L桝部掘削面積,
				L桝部埋戻面積 = L桝部埋戻面積,
				L桝部復旧面積 = L桝部復旧面積,

				L形部破砕面積 = L形部破砕面積,
				L形部掘削面積 = L形部掘削面積,
				L形部埋戻面積 = L形部埋戻面積,
				L形部復旧面積 = L形部復旧面積,

				L形側溝_ブロック厚 = L形側溝_ブロック厚,
				L形側溝_基礎Co厚 = L形側溝_基礎Co厚,
				L形側溝_基礎砕石厚 = L形側溝_基礎砕石厚,
				L形側溝総厚 = L形側溝総厚,
			};
			return L桝計算諸元;
		}

		/// <summary>
		/// Lます計算諸元List作成
		/// </summary>
		/// <param name="data"></param>
		/// <param name="計算諸元"></param>
		/// <returns></returns>
		public List<計算諸元> 計算諸元List作成(公ます断面ViewModel data, Lます_計算諸元 lます_計算諸元)
		{
			// Builds display rows only. Apart from the first row and the L桝蓋面積 row, each value row
			// is added only when its value is nonzero. From `data` the method reads only the L形こわし
			// and ブロック codes.
			var 計算諸元List = new List<計算諸元>();

			// The opening row has no Key and shows the three base dimensions with unit 長さm.
			計算諸元List.Add(new 計算諸元()
			{
				式 = $"掘削幅＝{lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{lます_計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
				単位 = 単位.長さm,
			});

			// Zero when 掘削延長 equals L形幅, for example 0.350 − 0.350. In that case no 舗装部延長 row
			// appears. Rows that set 計算諸元用_計算値 also expose the bare value string: this one, L形面積,
			// 舗装部復旧面積, L桝部復旧面積 and the three L形部 rows.
			if (lます_計算諸元.舗装部延長 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_舗装部延長,
					式 = $"舗装部延長＝掘削延長－L形幅＝{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{(lます_計算諸元.舗装部延長).ConvertTo3DP_Str_計算用()}",
					計算諸元用_計算値 = (lます_計算諸元.舗装部延長).ConvertTo3DP_Str_計算用(),
					単位 = 単位.面積,
				});
			}

			// This is the only area row added without a nonzero check, so the lid area is always
			// listed.
			計算諸元List.Add(new 計算諸元()
			{
				Key = 計算Key.計算諸元_L桝蓋面積,
				式 = $"L桝蓋面積＝L桝蓋幅×L桝蓋長{Environment.NewLine}" +
				$"{lます_計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.L桝蓋長.ConvertTo3DP_Str_計算用()}＝{ lます_計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}",
				単位 = 単位.面積,
			});

			if (lます_計算諸元.L形面積_L桝部 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L形面積_L桝部_,
					式 = $"L形面積(L桝部)＝L桝蓋幅×L形幅{Environment.NewLine}" +
					$"{lます_計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.L形面積_L桝部.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			// This row shows L形面積_側溝部 under the shorter label L形面積, and the formula texts below
			// refer to it by that name. It is zero when 掘削幅 equals L桝蓋幅.
			if (lます_計算諸元.L形面積_側溝部 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L形面積,
					式 = $"L形面積＝(掘削幅－L桝蓋幅)×L形幅{Environment.NewLine}" +
					$"({lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()})×{lます_計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用()}",
					計算諸元用_計算値 = lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用(),
					単位 = 単位.面積,
				});
			}

			// The four 舗装部 rows below repeat the subtraction chains from 計算諸元作成, printing each
			// operand with ConvertTo3DP_Str_計算用 so the text matches the stored result.
			if (lます_計算諸元.舗装版破砕面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_舗装版破砕面積,
					式 = $"舗装版破砕面積＝掘削幅×掘削延長－L形面積(L桝部)－L形面積－舗装控除面積{Environment.NewLine}" +
					$"{lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_L桝部.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			if (lます_計算諸元.舗装部掘削面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_舗装部掘削面積,
					式 = $"舗装部掘削面積＝掘削幅×掘削延長－L形面積(L桝部)－L形面積{Environment.NewLine}" +
					$"{lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_L桝部.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			if (lます_計算諸元.舗装部埋戻面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_舗装部埋戻面積,
					式 = $"舗装部埋戻面積＝掘削幅×掘削延長－L桝蓋面積－L形面積{Environment.NewLine}" +
					$"{lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.舗装部埋戻面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			if (lます_計算諸元.舗装部復旧面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_舗装部復旧面積,
					計算諸元用_計算値 = (lます_計算諸元.舗装部復旧面積).ConvertTo3DP_Str_計算用(),
					式 = $"舗装部復旧面積＝掘削幅×掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
					$"{lます_計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{lます_計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.L形面積_側溝部.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.舗装部復旧面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			// The L桝部 breaking and excavation areas both equal L形面積_L桝部, so they appear as two
			// separate rows with the same number.
			if (lます_計算諸元.L桝部破砕面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L桝部破砕面積,
					式 = $"L桝部破砕面積＝L形面積(L桝部)＝{lます_計算諸元.L桝部破砕面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			if (lます_計算諸元.L桝部掘削面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L桝部掘削面積,
					式 = $"L桝部掘削面積＝L形面積(L桝部)＝{lます_計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			// The difference can be zero when the body area equals the lid area. In that case the
			// row is omitted.
			if (lます_計算諸元.L桝部埋戻面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L桝部埋戻面積,
					式 = $"L桝部埋戻面積＝L桝蓋面積－桝本体面積＝{lます_計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{lます_計算諸元.桝本体面積.ConvertTo3DP_Str_計算用()}＝{lます_計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			if (lます_計算諸元.L桝部復旧面積 != 0)
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L桝部復旧面積,
					計算諸元用_計算値 = (lます_計算諸元.L桝部復旧面積).ConvertTo3DP_Str_計算用(),
					式 = $"L桝部復旧面積＝L桝蓋面積＝{lます_計算諸元.L桝部復旧面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			// Here any nonzero L形こわしCODE qualifies, whereas the work-item methods below test for
			// exactly 1. The breaking row's text names the excavation area too, since the two are
			// equal, so no separate excavation row is added.
			if ((lます_計算諸元.L形面積_側溝部 != 0) && (data.桝_L型側溝_L形こわしCODE != 0))
			{
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L形部破砕面積,
					計算諸元用_計算値 = (lます_計算諸元.L形部破砕面積).ConvertTo3DP_Str_計算用(),
					式 = $"L形部破砕面積＝L形部掘削面積＝L形面積＝{lます_計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L形部埋戻面積,
					計算諸元用_計算値 = (lます_計算諸元.L形部埋戻面積).ConvertTo3DP_Str_計算用(),
					式 = $"L形部埋戻面積＝L形面積＝{lます_計算諸元.L形部埋戻面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
				計算諸元List.Add(new 計算諸元()
				{
					Key = 計算Key.計算諸元_L形部復旧面積,
					計算諸元用_計算値 = (lます_計算諸元.L形部復旧面積).ConvertTo3DP_Str_計算用(),
					式 = $"L形部復旧面積＝L形面積＝{lます_計算諸元.L形部復旧面積.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.面積,
				});
			}

			// A ブロックCODE of -1 suppresses the thickness row. The same -1 test gates the L桝部 and
			// L形部 rows in the breaking, crushed-stone and subgrade methods.
			if (data.桝_L型側溝_ブロックCODE != -1)
			{
				計算諸元List.Add(new 計算諸元()
				{
					式 = $"L形側溝 ブロック厚＝{lます_計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{lます_計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{lます_計算諸元.L形側溝_基礎砕石厚.ConvertTo3DP_Str_計算用()}{Environment.NewLine}            総厚＝{lます_計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}",
					単位 = 単位.長さm,
				});
			}

			return 計算諸元List;
		}

		/// <summary>
		/// Lます必要工種（舗装版切断工）
		/// </summary>
		/// <param name="item"></param>
		/// <param name="取付管掘削幅"></param>
		/// <param name="計算諸元"></param>
		/// <param name="is最終断面flg"></param>
		/// <returns></returns>
		public List<舗装版切断工> 舗装版切断工List作成(公ます断面ViewModel item, decimal 取付管掘削幅, Lます_計算諸元 計算諸元, bool is最終断面flg)
		{
			//舗装版切断工
			var 舗装版切断工s = new List<舗装版切断工>();
			// The deduction is parsed with ConvertToDecimal for the arithmetic. The formula text
			// instead shows the raw input through StrConvertTo3DP_Str.
			var 切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

			// When the first surface layer contains ILB or 特B, a single priced-at-zero Co row is
			// produced. Otherwise the row is As or Co according to the surface prefix.
			if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
			{
				// The length is 舗装部延長 doubled, minus 切断控除長. On the final section it also adds 掘削幅
				// and subtracts 取付管掘削幅. Taking 延長計算(1.150, 2) as the 2.300 shown as ×2 in the
				// text, with 掘削幅 0.800, 取付管掘削幅 0.600 and a deduction of 0.100, the result is
				// 2.400.
				var 控除長計算式_舗装部 = is最終断面flg
					? 計算Util.延長計算(計算諸元.舗装部延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 切断控除長
					: 計算Util.延長計算(計算諸元.舗装部延長, 2) - 切断控除長;
				// The ILB test is evaluated twice, once for the display name and once for the
				// thickness. Any surface that passed the ILB-or-特B test but not the ILB test is
				// treated as 特B.
				var 舗装名称 = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE) ? "インターロッキング" : "特殊ブロック";
				var n厚 = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE)
					? 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE)
					: 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
				// The price is always looked up as Co cutting at the block thickness, whichever of
				// the two block kinds is present.
				var 単価info_計 = 単価Util.単価情報の取得_舗装切断工("Co", n厚, false);

				string 計算式_文字;
				string 計算式_数式;
				if (is最終断面flg && 取付管掘削幅 > 0)
				{
					計算式_文字 = "舗装部延長×2＋掘削幅－取付管掘削幅－控除長";
					計算式_数式 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{控除長計算式_舗装部.ConvertTo3DP_Str_計算用()}";
				}
				else
				{
					計算式_文字 = "舗装部延長×2－控除長";
					計算式_数式 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{控除長計算式_舗装部.ConvertTo3DP_Str_計算用()}";
				}

				// The row needs a nonzero length and a pavement structure. Unlike the As/Co branch
				// below, it does not also require a nonzero 舗装部延長.
				if (控除長計算式_舗装部 != 0 && item.舗装構成 != null)
				{
					// The 舗装部 label is added only when an L形部 section will follow, so a
					// single-zone sheet carries no zone labels.
					if (item.桝_L型側溝_L形こわしCODE.Equals(1))
					{
						舗装版切断工s.Add(new 舗装版切断工()
						{
							変更不可行フラグ = true,
							式 = $"舗装部",
						});
					}

					// The length is shown in 計算値, but 清算値 is "0" and the note appended to 式 states
					// that the cut is not charged for this surface.
					舗装版切断工s.Add(new 舗装版切断工()
					{
						Key = 計算Key.舗装版切断工_Co切断舗装版切断工_舗装部,
						タイプ = $"Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式} ※{舗装名称}の為計上しない。",
						計算値 = 控除長計算式_舗装部.ConvertTo3DP_Str_計算用(),
						清算値 = "0",
						単位 = 単価info_計.単位,
						単価 = 単価info_計.単価コード,
						単価名称 = 単価Util.単価名称の取得(単価info_計.CIVILコード),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 単価info_計.CIVILコード,
					});
				}
			}
			else
			{
				// Only an exact "As" prefix selects the As thickness, key and wording. Any other
				// prefix is handled as Co.
				var 工FLG = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE, false);
				var 舗装厚 = 工FLG.Equals("As")
					? 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE, false)
					: 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE, false);
				// Here the width terms are added only on a final section with a positive 取付管掘削幅.
				// Otherwise the length is simply the doubled 舗装部延長 minus the deduction.
				var 控除長計算式_舗装部 = (is最終断面flg && 取付管掘削幅 > 0)
					? 計算Util.延長計算(計算諸元.舗装部延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 切断控除長
					: 計算Util.延長計算(計算諸元.舗装部延長, 2) - 切断控除長;
				var 単価info_計 = 単価Util.単価情報の取得_舗装切断工(工FLG, 舗装厚, false);

				// Skips the row when there is no 舗装部 at all, even if the deduction alone would
				// make the length nonzero.
				if (控除長計算式_舗装部 != 0 && item.舗装構成 != null && 計算諸元.舗装部延長 != 0)
				{
					if (item.桝_L型側溝_L形こわしCODE.Equals(1))
					{
						舗装版切断工s.Add(new 舗装版切断工()
						{
							変更不可行フラグ = true,
							式 = $"舗装部",
						});
					}

					string 計算式_文字;
					string 計算式_数式;
					// When 掘削幅 equals 取付管掘削幅 the added and subtracted widths cancel. For example,
					// 2.300 + 0.800 − 0.800 − 0.100 gives 2.200, so the shorter text still matches
					// the value.
					if (is最終断面flg && 取付管掘削幅 > 0 && 計算諸元.掘削幅 != 取付管掘削幅)
					{
						計算式_文字 = "舗装部延長×2＋掘削幅－取付管掘削幅－控除長";
						計算式_数式 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{控除長計算式_舗装部.ConvertTo3DP_Str_計算用()}";
					}
					else
					{
						計算式_文字 = "舗装部延長×2－控除長";
						計算式_数式 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{控除長計算式_舗装部.ConvertTo3DP_Str_計算用()}";
					}

					// 工FLG is placed straight into the row type, so the label reads As切断 or Co切断
					// according to the prefix.
					舗装版切断工s.Add(new 舗装版切断工()
					{
						Key = 工FLG == "As" ? 計算Key.舗装版切断工_As切断舗装版切断工_舗装部 : 計算Key.舗装版切断工_Co切断舗装版切断工_舗装部,
						タイプ = 工FLG + "切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
						計算値 = 控除長計算式_舗装部.ConvertTo3DP_Str_計算用(),
						単位 = 単価info_計.単位,
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 単価info_計.単価コード,
						単価名称 = 単価Util.単価名称の取得(単価info_計.CIVILコード),
						CIVILコード = 単価info_計.CIVILコード,
					});
				}
			}

			// The L形部 cut is added only for code 1. It is priced as Co at the total L-gutter
			// thickness.
			if (item.桝_L型側溝_L形こわしCODE.Equals(1))
			{
				舗装版切断工s.Add(new 舗装版切断工()
				{
					変更不可行フラグ = true,
					式 = $"L形部",
				});

				// The deduction applies only when 掘削幅 is at least L形幅. A narrower excavation gets
				// the full doubled width with no deduction.
				if (計算諸元.掘削幅 >= 計算諸元.L形幅)
				{
					// The value starts from the raw 桝_L型側溝_幅 through ConvertToDecimal. The text
					// prints the truncated 計算諸元.L形幅, and both sides are labelled 街きょ幅.
					var 控除長計算式_L形部 = 計算Util.面積計算(item.桝_L型側溝_幅.ConvertToDecimal(), 2) - item.共通_掘削埋戻_切断控除長.ConvertTo3DP_計算用();
					var 計算式_文字 = $"街きょ幅×2－控除長";
					var 計算式_数式 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{控除長計算式_L形部.ConvertTo3DP_Str_計算用()}";

					// The cutting thickness passed to the lookup is the block, base concrete and
					// base crushed-stone thickness added together.
					var 単価info_計 = 単価Util.単価情報の取得_舗装切断工("Co", 計算諸元.L形側溝総厚.ConvertTo3DP_計算用(), false);
					舗装版切断工s.Add(new 舗装版切断工()
					{
						Key = 計算Key.舗装版切断工_Co切断舗装版切断工_L形部,
						タイプ = $"Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
						計算値 = 控除長計算式_L形部.ConvertTo3DP_Str_計算用(),
						単位 = 単価info_計.単位,
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 単価info_計.単価コード,
						単価名称 = 単価Util.単価名称の取得(単価info_計.CIVILコード),
						CIVILコード = 単価info_計.CIVILコード,
					});
				}
				else
				{
					var 控除長計算式_L形部 = 計算Util.面積計算(item.桝_L型側溝_幅.ConvertToDecimal(), 2);
					var 計算式_文字 = $"街きょ幅×2";
					var 計算式_数式 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2＝{控除長計算式_L形部.ConvertTo3DP_Str_計算用()}";

					var 単価info_計 = 単価Util.単価情報の取得_舗装切断工("Co", 計算諸元.L形側溝総厚.ConvertTo3DP_計算用(), false);
					舗装版切断工s.Add(new 舗装版切断工()
					{
						Key = 計算Key.舗装版切断工_Co切断舗装版切断工_L形部,
						タイプ = $"Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
						計算値 = 控除長計算式_L形部.ConvertTo3DP_Str_計算用(),
						単位 = 単価info_計.単位,
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 単価info_計.単価コード,
						単価名称 = 単価Util.単価名称の取得(単価info_計.CIVILコード),
						CIVILコード = 単価info_計.CIVILコード,
					});
				}
			}

			return 舗装版切断工s;
		}

		public List<舗装版破砕工> 舗装版破砕工List作成(公ます断面ViewModel item, Lます_計算諸元 計算諸元)
		{
			//舗装版破砕
			var 舗装版破砕工s = new List<舗装版破砕工>();
			// Every 舗装部 row uses this single area. Both the As and Co volumes are computed up
			// front, even when neither branch runs.
			var 面積 = 計算諸元.舗装版破砕面積;
			var As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE, false);
			var As量 = 計算Util.体積計算(面積, As厚);
			var Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE, false);
			var Co量 = 計算Util.体積計算(面積, Co厚);

			// The surface tests for ILB, As, 特B and Co are separate if statements, not else-if.
			// Every test that passes adds its own label, breaking row and disposal row.
			if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE, false) && 面積 > 0)
			{
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, false);
				var n厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);

				// The ILB, 特B and Co branches always add a 舗装部 label. The As branch adds its label
				// only when an L-gutter block exists.
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					変更不可行フラグ = true,
					式 = $"舗装部",
				});

				// The volume is area times block thickness. It is recomputed for the text, the
				// breaking value and the disposal value, so all three show the same number.
				var 計算式_文字_しんがいブロック負担0 = $"舗装版破砕面積×インターロッキング厚";
				var 計算式_数式_しんがいブロック負担0 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{n厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用()}";
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_インターロッキング_Coこわしコンクリートこわし工,
					タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_しんがいブロック負担0,
					計算式_数式 = 計算式_数式_しんがいブロック負担0,
					式 = $"{計算式_文字_しんがいブロック負担0}" +
							   Environment.NewLine +
							   $"{計算式_数式_しんがいブロック負担0}",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				// The disposal quantity is the broken volume, priced through the Co disposal
				// lookup.
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, false);
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_インターロッキング_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = $"アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = $"アスコン等処分工＝Coこわし量",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,

				});
			}

			if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE, false) && 面積 > 0)
			{
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.施工区分CODE, false, false);
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE, false);

				if (!item.桝_L型側溝_ブロックCODE.Equals(-1))
				{
					舗装版破砕工s.Add(new 舗装版破砕工()
					{
						変更不可行フラグ = true,
						式 = $"舗装部",
					});
				}

				// As breaking is measured by area, not volume, so 計算値 is the breaking area itself
				// and the 数式 text is empty.
				var 修正済計算式_es = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
				var 修正済計算式_ds = $"";

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_As舗装版破砕工,
					タイプ = "As舗装版破砕",
					計算式_文字 = 修正済計算式_es,
					計算式_数式 = 修正済計算式_ds,
					式 = 修正済計算式_es,
					計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});

				// As disposal, in contrast, is a volume: area times As厚, using the As量 computed at
				// the top.
				var 修正済計算式_es_As処分 = $"舗装版破砕面積×As厚";
				var 修正済計算式_ds_As処分 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{As量.ConvertTo3DP_Str_計算用()}";

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_As処分アスコン等処分工,
					タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
					計算式_文字 = 修正済計算式_es_As処分,
					計算式_数式 = 修正済計算式_ds_As処分,
					式 = $"{修正済計算式_es_As処分}" +
							   Environment.NewLine +
							   $"{修正済計算式_ds_As処分}",
					計算値 = As量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});
			}

			if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE, false) && 面積 > 0)
			{
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, false);
				var n厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					変更不可行フラグ = true,
					式 = $"舗装部",
				});

				var 計算式_文字_特L = $"舗装版破砕面積×特殊ブロック厚";
				var 計算式_数式_特L = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{n厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用()}";
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_特殊ブロック_Coこわしコンクリートこわし工,
					タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_特L,
					計算式_数式 = 計算式_数式_特L,
					式 = $"{計算式_文字_特L}" +
							   Environment.NewLine +
							   $"{計算式_数式_特L}",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, false);
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_特殊ブロック_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = $"アスコン等処分工＝Coこわし量",
					計算式_数式 = $"",
					式 = $"アスコン等処分工＝Coこわし量",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, n厚).ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});
			}

			if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE, false) && 面積 > 0)
			{
				// A reinforced Co surface switches both the breaking and the disposal lookups to
				// the "Co有筋" variant. The volume stays area times Co厚.
				var 工FLG = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE, false) ? "Co有筋" : "Co";
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_舗装版破砕工(工FLG, Co厚, item.施工区分CODE, false, false);
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工(工FLG, item.施工区分CODE, false);

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					変更不可行フラグ = true,
					式 = $"舗装部",
				});

				var 修正済計算式_eS = $"舗装版破砕面積×Co厚";
				var 修正済計算式_dS = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{Co厚.ConvertTo3DP_Str_計算用()}＝{Co量.ConvertTo3DP_Str_計算用()}";

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_Co_Coこわしコンクリートこわし工,
					タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",

					計算式_文字 = 修正済計算式_eS,
					計算式_数式 = 修正済計算式_dS,
					式 = $"{修正済計算式_eS}" +
							   Environment.NewLine +
							   $"{修正済計算式_dS}",

					計算値 = Co量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				var 計算式_文字_処分 = $"アスコン等処分工＝Coこわし量";
				var 計算式_数式_処分 = string.Empty;
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_舗装部_Co_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = 計算式_文字_処分,
					計算式_数式 = 計算式_数式_処分,
					式 = 計算式_文字_処分,
					計算値 = Co量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});
			}

			// The L桝部 rows use L桝部破砕面積, which equals L形面積_L桝部. Two volumes are produced, one for
			// the block and one for the base concrete, and each is followed by a disposal row with
			// the same value.
			if (!item.桝_L型側溝_ブロックCODE.Equals(-1))
			{
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, false);
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, false);
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					変更不可行フラグ = true,
					式 = $"L桝部",
				});
				// The text shows this as area × block thickness. For example, 0.200 × 0.150 is
				// listed as 0.030.
				var L厚の値 = 計算Util.体積計算(計算諸元.L桝部破砕面積, 計算諸元.L形側溝_ブロック厚);

				var 計算式_文字_ブロックこわし = $"L桝部破砕面積×ブロック厚";
				var 計算式_数式_ブロックこわし = $"{計算諸元.L桝部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()}＝{L厚の値.ConvertTo3DP_Str_計算用()}";
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L桝部_ブロックこわしコンクリートこわし工,
					タイプ = $"ブロックこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_ブロックこわし,
					計算式_数式 = 計算式_数式_ブロックこわし,
					式 = $"{計算式_文字_ブロックこわし}" +
							   Environment.NewLine +
							   $"{計算式_数式_ブロックこわし}",
					計算値 = L厚の値.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				var 計算式_文字_処分ブロックこわし = $"アスコン等処分工＝Coこわし量";
				var 計算式_数式_処分ブロックこわし = string.Empty;

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L桝部_ブロックこわしコンクリートこわし工_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = 計算式_文字_処分ブロックこわし,
					計算式_数式 = 計算式_数式_処分ブロックこわし,
					式 = 計算式_文字_処分ブロックこわし,
					計算値 = L厚の値.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});

				// The name matches the thickness field, but this local holds the base concrete
				// volume, which both rows below reuse.
				var L形側溝_基礎Co厚 = 計算Util.体積計算(計算諸元.L桝部破砕面積, 計算諸元.L形側溝_基礎Co厚);

				var 計算式_文字_基礎CO = $"L桝部破砕面積×基礎Co厚";
				var 計算式_数式_基礎CO = $"{計算諸元.L桝部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()}＝{L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()}";
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L桝部_基礎Coこわしコンクリートこわし工,
					タイプ = $"基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_基礎CO,
					計算式_数式 = 計算式_数式_基礎CO,
					式 = $"{計算式_文字_基礎CO}" +
							   Environment.NewLine +
							   $"{計算式_数式_基礎CO}",
					計算値 = L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L桝部_基礎Coこわしコンクリートこわし工_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = $"アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = $"アスコン等処分工＝Coこわし量",
					計算値 = L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});
			}

			// The L形部 rows need a block, L形こわしCODE 1 and a positive breaking area. The amounts are
			// computed like the L桝部 rows above, but on L形部破砕面積.
			if (!item.桝_L型側溝_ブロックCODE.Equals(-1) && item.桝_L型側溝_L形こわしCODE.Equals(1) && 計算諸元.L形部破砕面積 > 0)
			{
				var 単価info_破砕_舗装 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, false);
				var 単価info_処分_舗装 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, false);

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					変更不可行フラグ = true,
					式 = $"L形部",
				});

				var L厚の値 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_ブロック厚);

				var 計算式_文字_ブロックこわし = $"L形部部破砕面積×ブロック厚";
				var 計算式_数式_ブロックこわし = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()}＝{L厚の値.ConvertTo3DP_Str_計算用()}"
					;
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工,
					タイプ = $"ブロックこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_ブロックこわし,
					計算式_数式 = 計算式_数式_ブロックこわし,
					式 = $"{計算式_文字_ブロックこわし}" +
							   Environment.NewLine +
							   $"{計算式_数式_ブロックこわし}",
					計算値 = L厚の値.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});

				var 計算式_文字_処分ブロックこわし = $"アスコン等処分工＝Coこわし量";
				var 計算式_数式_処分ブロックこわし = string.Empty;
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = 計算式_文字_処分ブロックこわし,
					計算式_数式 = 計算式_数式_処分ブロックこわし,
					式 = 計算式_文字_処分ブロックこわし,

					計算値 = L厚の値.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});

				var L形側溝_基礎Co厚 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_基礎Co厚);
				var 計算式_文字_基礎CO = $"L形部破砕面積×基礎Co厚";
				var 計算式_数式_基礎CO = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()}＝{(L形側溝_基礎Co厚).ConvertTo3DP_Str_計算用()}";

				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工,
					タイプ = $"基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_基礎CO,
					計算式_数式 = 計算式_数式_基礎CO,
					式 = $"{計算式_文字_基礎CO}" +
							   Environment.NewLine +
							   $"{計算式_数式_基礎CO}",
					計算値 = L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_破砕_舗装.単位,
					単価 = 単価info_破砕_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_破砕_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_破砕_舗装.CIVILコード,
				});
				舗装版破砕工s.Add(new 舗装版破砕工()
				{
					Key = 計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工_Co処分,
					タイプ = $"Co処分",
					計算式_文字 = $"アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = $"アスコン等処分工＝Coこわし量",
					計算値 = L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_処分_舗装.単位,
					単価 = 単価info_処分_舗装.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_処分_舗装.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_処分_舗装.CIVILコード,
				});
			}
			return 舗装版破砕工s;
		}

		public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(公ます断面ViewModel item, Lます_計算諸元 計算諸元)
		{
			//砕石掘削工
			var 掘削工s = new List<掘削工_路盤掘削_砕石>();

			// The price entries are fetched once and shared by the L桝部 and L形部 rows. The disposal
			// lookup takes the 施工区分 and 発生土処分方法 codes.
			var 単価info_砕石_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(false);
			var 単価info_砕石_処分 = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE, false);

			// The 舗装部 label appears only when L-gutter rows will follow and there is both a
			// breaking area and a pavement structure.
			if (!item.桝_L型側溝_ブロックCODE.Equals(-1) && 計算諸元.舗装版破砕面積 > 0 && item.舗装構成 != null)
			{
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					変更不可行フラグ = true,
					式 = $"舗装部",
				});
			}

			if (計算諸元.舗装版破砕面積 > 0)
			{
				// The 舗装部 crushed-stone rows come from 掘削工_路盤砕石List作成, given the breaking area,
				// the codes and the pavement structure.
				掘削工s.AddRange(掘削工_路盤砕石List作成(item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成));
			}

			if (!item.桝_L型側溝_ブロックCODE.Equals(-1))
			{
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					変更不可行フラグ = true,
					式 = $"L桝部",
				});

				// The volume is the L桝部 breaking area times the base crushed-stone thickness. The
				// disposal row that follows repeats the same number.
				var L桝部_計算1 = 計算Util.体積計算(計算諸元.L桝部破砕面積, 計算諸元.L形側溝_基礎砕石厚);
				var 計算式_文字_砕石掘削 = "L桝部破砕面積×砕石厚";
				var 計算式_数式_砕石掘削 = $"{計算諸元.L桝部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎砕石厚.ConvertTo3DP_Str_計算用()}＝{L桝部_計算1.ConvertTo3DP_Str_計算用()}";

				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					Key = 計算Key.路盤砕石掘削工_L桝部_砕石掘削掘削工,
					タイプ = $"砕石掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字_砕石掘削,
					計算式_数式 = 計算式_数式_砕石掘削,
					式 = $"{計算式_文字_砕石掘削}" +
							   Environment.NewLine +
							   $"{計算式_数式_砕石掘削}",
					計算値 = L桝部_計算1.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_砕石_掘削工.単位,
					単価 = 単価info_砕石_掘削工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_砕石_掘削工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_砕石_掘削工.CIVILコード,
				});

				var 計算式_文字_砕石処分 = "発生土処分工＝砕石掘削量";
				var 計算式_数式_砕石処分 = string.Empty;
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					Key = 計算Key.路盤砕石掘削工_L桝部_砕石処分,
					タイプ = $"砕石処分",
					計算式_文字 = 計算式_文字_砕石処分,
					計算式_数式 = 計算式_数式_砕石処分,
					式 = 計算式_文字_砕石処分,
					計算値 = L桝部_計算1.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_砕石_処分.単位,
					単価 = 単価info_砕石_処分.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_砕石_処分.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_砕石_処分.CIVILコード,
				});
			}

			// Uses the same three-part gate as the L形部 breaking rows, so the excavation and
			// breaking lists always cover the same zones.
			if (!item.桝_L型側溝_ブロックCODE.Equals(-1) && item.桝_L型側溝_L形こわしCODE.Equals(1) && 計算諸元.L形部破砕面積 > 0)
			{
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					変更不可行フラグ = true,
					式 = $"L形部",
				});

				var L形部_計算1 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_基礎砕石厚);
				var 計算式_文字_砕石掘削 = "L形部破砕面積×砕石厚";
				var 計算式_数式_砕石掘削 = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎砕石厚.ConvertTo3DP_Str_計算用()}＝{L形部_計算1.ConvertTo3DP_Str_計算用()}";
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					Key = 計算Key.路盤砕石掘削工_L形部_砕石掘削掘削工,
					タイプ = $"砕石掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字_砕石掘削,
					計算式_数式 = 計算式_数式_砕石掘削,
					式 = $"{計算式_文字_砕石掘削}" +
							   Environment.NewLine +
							   $"{計算式_数式_砕石掘削}",
					計算値 = L形部_計算1.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_砕石_掘削工.単位,
					単価 = 単価info_砕石_掘削工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_砕石_掘削工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_砕石_掘削工.CIVILコード,
				});
				var 計算式_文字_砕石処分 = "発生土処分工＝砕石掘削量";
				var 計算式_数式_砕石処分 = string.Empty;
				掘削工s.Add(new 掘削工_路盤掘削_砕石()
				{
					Key = 計算Key.路盤砕石掘削工_L形部_砕石処分,
					タイプ = $"砕石処分",
					計算式_文字 = 計算式_文字_砕石処分,
					計算式_数式 = 計算式_数式_砕石処分,
					式 = 計算式_文字_砕石処分,
					計算値 = L形部_計算1.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_砕石_処分.単位,
					単価 = 単価info_砕石_処分.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_砕石_処分.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_砕石_処分.CIVILコード,
				});
			}

			return 掘削工s;
		}

		public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(公ます断面ViewModel item, Lます_計算諸元 計算諸元)
		{
			//遮断砂掘削工
			var 遮断砂_掘削工s = new List<掘削工_路盤掘削_遮断砂>();

			var 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE, false);

			// The sand volume uses 舗装版破砕面積, so a section with no broken pavement gets no sand
			// rows, even when a sand thickness is set.
			if (遮断砂厚.Equals(0M) || 計算諸元.舗装版破砕面積 == 0)
			{
				//未設定の場合は計上しない
				return 遮断砂_掘削工s;
			}

			// A single volume feeds both the excavation row and the disposal row, so the two
			// quantities always match.
			var 遮断砂掘削量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);
			var 計算式_文字 = "舗装版破砕面積×遮断砂厚";
			var 計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{遮断砂掘削量.ConvertTo3DP_Str_計算用()}";
			var 単価info_遮断砂_掘削工 = 単価Util.単価情報の取得_遮断砂_掘削工(false);
			var 単価info_遮断砂_処分 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.施工区分CODE, item.発生土処分方法CODE, false);
			遮断砂_掘削工s.Add(new 掘削工_路盤掘削_遮断砂()
			{
				Key = 計算Key.遮断砂掘削工_遮断砂掘削掘削工,
				タイプ = $"遮断砂掘削" + Environment.NewLine + "掘削工",
				計算式_文字 = 計算式_文字,
				計算式_数式 = 計算式_数式,
				式 = $"{計算式_文字}" +
						   Environment.NewLine +
						   $"{計算式_数式}",
				計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
				単位 = 単価info_遮断砂_掘削工.単位,
				単価 = 単価info_遮断砂_掘削工.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_遮断砂_掘削工.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_遮断砂_掘削工.CIVILコード,
			});

			var 計算式_文字_遮断砂処分 = "発生土処分工＝遮断砂掘削量";
			var 計算式_数式_遮断砂処分 = string.Empty;

			遮断砂_掘削工s.Add(new 掘削工_路盤掘削_遮断砂()
			{
				Key = 計算Key.遮断砂掘削工_遮断砂処分,
				タイプ = $"遮断砂処分",
				計算式_文字 = 計算式_文字_遮断砂処分,
				計算式_数式 = 計算式_数式_遮断砂処分,
				式 = 計算式_文字_遮断砂処分,
				計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
				単位 = 単価info_遮断砂_処分.単位,
				単価 = 単価info_遮断砂_処分.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_遮断砂_処分.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_遮断砂_処分.CIVILコード,
			});
			return 遮断砂_掘削工s;
		}

		public List<掘削工_路床掘削> 掘削工_路床掘削List作成(公ます断面ViewModel item, Lます_計算諸元 計算諸元, List<L桝用計算諸元> l桝用計算諸元List)
		{
			//路床掘削工
			var 路床掘削工s = new List<掘削工_路床掘削>();

			// Each zone is excavated from its own top level. 舗装部 measures 掘削深 minus the existing
			// pavement thickness; L桝部 and L形部 measure 掘削深 minus L形側溝総厚.
			var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
			var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
			var 裏管土量 = item.桝_裏管土量.ConvertToDecimal();

			// This combined 舗装部 figure is used only in the no-block branch. The block branch sums
			// the three zone volumes instead.
			var 舗装部路床掘削量 = 計算Util.体積計算(計算諸元.舗装部掘削面積, 計算諸元.掘削深 - 既設舗装厚) - 掘削控除量 + 裏管土量;

			var 路床掘削量1 = 計算Util.体積計算(計算諸元.舗装部掘削面積, 計算諸元.掘削深 - 既設舗装厚);
			var 路床掘削量2 = 計算Util.体積計算(計算諸元.L桝部掘削面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚);
			var 路床掘削量3 = 計算Util.体積計算(計算諸元.L形部掘削面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚);

			// Only a code of exactly 0 removes the L形部 volume. Any other code keeps it in the
			// total, even though the L形部 rows below are shown only for code 1.
			if (item.桝_L型側溝_L形こわしCODE == 0) { 路床掘削量3 = 0; }
			// For example, 0.600 + 0.150 + 0.100 − 0.050 + 0.020 gives 0.820. The deduction and
			// 裏管土量 are applied once to the total, not per zone.
			var 路床掘削量 = 路床掘削量1 + 路床掘削量2 + 路床掘削量3 - 掘削控除量 + 裏管土量;

			var 単価info_路床掘削工 = 単価Util.単価情報の取得_路床_掘削工(false);
			var 単価info_発生土処分工 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE, false);

			// The "＋裏管土量" suffix appears only when the amount is positive. A zero amount adds
			// nothing, so the text can omit it.
			var 裏管土量掘削工_文字p計 = string.Empty;
			var 裏管土量掘削工_数式p計 = string.Empty;
			if (裏管土量 > 0)
			{
				裏管土量掘削工_文字p計 = "＋裏管土量";
				裏管土量掘削工_数式p計 = "＋" + 裏管土量.ConvertTo3DP_Str_計算用();
			}

			// With an L-gutter block, the rows itemize each zone and end with a priced 計 row.
			// Without one, a single row computes the 舗装部 volume, deduction and 裏管土量 in one
			// formula.
			if (!item.桝_L型側溝_ブロックCODE.Equals(-1))
			{
				if (計算諸元.舗装部掘削面積 > 0)
				{
					路床掘削工s.Add(new 掘削工_路床掘削()
					{
						変更不可行フラグ = true,
						式 = $"舗装部",
					});

					var 計算式_文字 = "舗装版掘削面積×(掘削深－既設舗装厚)";
					var 計算式_数式 = $"{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{路床掘削量1.ConvertTo3DP_Str_計算用()}";

					// Zone rows carry no Key, price or value. Only the 計 row is priced, so the
					// zone volumes are shown here as text and stored with values in l桝用計算諸元List.
					路床掘削工s.Add(new 掘削工_路床掘削()
					{
						変更不可行フラグ = true,
						タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
								   Environment.NewLine +
								   $"{計算式_数式}",
						単位 = 単位.体積,
					});

					// Appends to the caller's list, so calling the method twice with the same list
					// adds the rows twice.
					l桝用計算諸元List.Add(new L桝用計算諸元
					{
						タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
								   Environment.NewLine +
								   $"{計算式_数式}",
						計算値 = 路床掘削量1.ConvertTo3DP_Str_計算用(),
						単位 = 単位.体積,
					});
				}

				// The L桝部 rows are always added in the block branch, even when its excavation area
				// is zero.
				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					変更不可行フラグ = true,
					式 = $"L桝部",
				});

				var 計算式_文字_L桝部 = "L桝部掘削面積×(掘削深－L形側溝総厚)";
				var 計算式_数式_L桝部 = $"{計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()})＝{路床掘削量2.ConvertTo3DP_Str_計算用()}";

				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					変更不可行フラグ = true,
					タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字_L桝部,
					計算式_数式 = 計算式_数式_L桝部,
					式 = $"{計算式_文字_L桝部}" +
							   Environment.NewLine +
							   $"{計算式_数式_L桝部}",
					単位 = 単位.体積,
				});

				l桝用計算諸元List.Add(new L桝用計算諸元
				{
					タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字_L桝部,
					計算式_数式 = 計算式_数式_L桝部,
					式 = $"{計算式_文字_L桝部}" +
							   Environment.NewLine +
							   $"{計算式_数式_L桝部}",
					計算値 = 路床掘削量2.ConvertTo3DP_Str_計算用(),
					単位 = 単位.体積,
				});

				if (item.桝_L型側溝_L形こわしCODE.Equals(1) && 計算諸元.L形部掘削面積 > 0)
				{
					路床掘削工s.Add(new 掘削工_路床掘削()
					{
						変更不可行フラグ = true,
						式 = $"L形部",
					});

					var 計算式_文字 = "L形部掘削面積×(掘削深－L形側溝総厚)";
					var 計算式_数式 = $"{計算諸元.L形部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()})＝{路床掘削量3.ConvertTo3DP_Str_計算用()}";

					路床掘削工s.Add(new 掘削工_路床掘削()
					{
						変更不可行フラグ = true,
						タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
								   Environment.NewLine +
								   $"{計算式_数式}",

						単位 = 単位.体積,
					});

					l桝用計算諸元List.Add(new L桝用計算諸元
					{
						タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
						計算式_文字 = 計算式_文字,
						計算式_数式 = 計算式_数式,
						式 = $"{計算式_文字}" +
								   Environment.NewLine +
								   $"{計算式_数式}",
						計算値 = 路床掘削量3.ConvertTo3DP_Str_計算用(),
						単位 = 単位.体積,
					});
				}

				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					変更不可行フラグ = true,
					式 = "計",
				});

				string 計算式_文字_計;
				string 計算式_数式_計;
				// The text is chosen from which zone volumes are positive. 路床掘削量 is always the
				// full sum, so the text only decides which terms are printed. Combinations not
				// listed fall through to the 舗装部＋L桝部 wording.
				if (路床掘削量1 > 0 && 路床掘削量2 > 0 && 路床掘削量3 > 0 && item.桝_L型側溝_L形こわしCODE == 1)
				{
					計算式_文字_計 = $"舗装部＋L桝部＋L形部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}＋{路床掘削量2.ConvertTo3DP_Str_計算用()}＋{路床掘削量3.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 > 0 && 路床掘削量2 > 0 && 路床掘削量3 == 0)
				{
					計算式_文字_計 = $"舗装部＋L桝部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}＋{路床掘削量2.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 > 0 && 路床掘削量2 == 0 && 路床掘削量3 == 0)
				{
					計算式_文字_計 = $"舗装部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 == 0 && 路床掘削量2 > 0 && 路床掘削量3 > 0 && item.桝_L型側溝_L形こわしCODE == 1)
				{
					計算式_文字_計 = $"L桝部＋L形部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量2.ConvertTo3DP_Str_計算用()}＋{路床掘削量3.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 == 0 && 路床掘削量2 == 0 && 路床掘削量3 > 0 && item.桝_L型側溝_L形こわしCODE == 1)
				{
					計算式_文字_計 = $"L形部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量3.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 == 0 && 路床掘削量2 > 0 && 路床掘削量3 == 0)
				{
					計算式_文字_計 = $"L桝部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量2.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量1 > 0 && 路床掘削量2 == 0 && 路床掘削量3 > 0 && item.桝_L型側溝_L形こわしCODE == 1)
				{
					計算式_文字_計 = $"舗装部＋L形部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}＋{路床掘削量3.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else if (路床掘削量3 > 0 && item.桝_L型側溝_L形こわしCODE == 1)
				{
					計算式_文字_計 = $"舗装部＋L桝部＋L形部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}＋{路床掘削量2.ConvertTo3DP_Str_計算用()}＋{路床掘削量3.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}
				else
				{
					計算式_文字_計 = $"舗装部＋L桝部－掘削控除量{裏管土量掘削工_文字p計}";
					計算式_数式_計 = $"{路床掘削量1.ConvertTo3DP_Str_計算用()}＋{路床掘削量2.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
				}

				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					Key = 計算Key.路床掘削工_計_路床掘削掘削工,
					タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字_計,
					計算式_数式 = 計算式_数式_計,
					式 = $"{計算式_文字_計}" +
							   Environment.NewLine +
							   $"{計算式_数式_計}",
					計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_路床掘削工.単位,
					単価 = 単価info_路床掘削工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_路床掘削工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_路床掘削工.CIVILコード,
				});
				// Disposal equals the total excavation volume and is priced by the lookup chosen
				// with the disposal-method code.
				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					Key = 計算Key.路床掘削工_計_土砂処分,
					タイプ = $"発生土処分",
					計算式_文字 = $"発生土処分工＝路床掘削量",
					計算式_数式 = string.Empty,
					式 = $"発生土処分工＝路床掘削量",
					計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_発生土処分工.単位,
					単価 = 単価info_発生土処分工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_発生土処分工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_発生土処分工.CIVILコード,
				});
			}
			else
			{
				// Without a block, only the 舗装部 volume counts. The L桝部 and L形部 volumes computed
				// above are not used.
				var 計算式_文字 = $"舗装版掘削面積×(掘削深－既設舗装厚)－掘削控除量{裏管土量掘削工_文字p計}";
				var 計算式_数式 = $"{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})－{掘削控除量.ConvertTo3DP_Str_計算用()}{裏管土量掘削工_数式p計}＝{舗装部路床掘削量.ConvertTo3DP_Str_計算用()}";

				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					Key = 計算Key.路床掘削工_計_路床掘削掘削工,
					タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = 舗装部路床掘削量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_路床掘削工.単位,
					単価 = 単価info_路床掘削工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_路床掘削工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_路床掘削工.CIVILコード,
				});
				路床掘削工s.Add(new 掘削工_路床掘削()
				{
					Key = 計算Key.路床掘削工_計_土砂処分,
					タイプ = $"発生土処分",
					計算式_文字 = $"発生土処分工＝路床掘削量",
					計算式_数式 = string.Empty,
					式 = $"発生土処分工＝路床掘削量",
					計算値 = 舗装部路床掘削量.ConvertTo3DP_Str_計算用(),
					単位 = 単価info_発生土処分工.単位,
					単価 = 単価info_発生土処分工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_発生土処分工.CIVILコード),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 単価info_発生土処分工.CIVILコード,
				});
			}

			return 路床掘削工s;
		}

		public List<埋戻工> 埋戻工List作成(公ます断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, string 公ます_掘削幅, 桝EntityDataModel 桝データ, Lます_計算諸元 計算諸元, List<L桝用計算諸元> l桝用計算諸元List)
		{
			//埋戻工
			var 埋戻工s = new List<埋戻工>();
			// For these four type names, L桝部 backfill depth subtracts 桝上部構造厚 instead of L形側溝総厚.
			var 配管の種類_タイプ = new List<string>() { "小L30", "小L35", "小L30雨", "小L35雨" };

			// The new pavement thickness is truncated. The base and upper-structure thicknesses
			// come from the 桝 combo code.
			var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE).ConvertTo3DP_計算用();
			var 桝基礎厚 = 桝Util.桝基礎厚の取得(桝データ.ComboBoxCode);
			var 桝上部構造厚 = 桝Util.桝上部構造厚の取得(桝データ.ComboBoxCode);
			var 控除量ref = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
			// When 新設取付管CODE is 21 or 22, the deduction is based on 公ます_掘削幅; for any other code it
			// uses 掘削延長. The 管控除 display rows at the end follow the same split.
			var 管控除 = (新設取付管CODE == 21 || 新設取付管CODE == 22) ? 管控除の計算(控除量ref, 公ます_掘削幅.ConvertToString(), 桝データ.桝本体外径)
				: 管控除の計算(控除量ref, 計算諸元.掘削延長.ConvertToString(), 桝データ.桝本体外径);

			var 裏管土量 = item.桝_裏管土量.ConvertToDecimal();

			// Any type name containing "雨" has no base thickness. The formula texts below drop the
			// 桝基礎厚 term by the same test.
			if (桝データ.タイプ.Contains("雨") == true)
			{
				桝基礎厚 = 0;
			}

			// The three volumes are computed up front. For example, 舗装部 depth is 1.200 − 0.100 new
			// pavement − 0.100 base, giving 1.000, multiplied by 舗装部埋戻面積.
			var w舗装部 = 計算Util.体積計算(計算諸元.舗装部埋戻面積, 計算諸元.掘削深 - 新設舗装厚 - 桝基礎厚);
			var L形 = 計算Util.体積計算(計算諸元.L形部埋戻面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚 - 新設舗装厚 - 桝基礎厚);
			var L桝 = (配管の種類_タイプ.Contains(桝データ.タイプ))
				? 計算Util.体積計算(計算諸元.L桝部埋戻面積, 計算諸元.掘削深 - 桝上部構造厚 - 桝基礎厚)
					: 計算Util.体積計算(計算諸元.L桝部埋戻面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚 - 桝基礎厚);

			var 単価info_埋戻 = 単価Util.単価情報の取得_埋戻工();
			var 単価info_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

			// The 新設舗装厚 term is printed only when the thickness is positive, and the base term
			// only for types without "雨", so a term is never shown as "－0".
			var 文字_wk2v = (新設舗装厚 > 0 ? $"－新設舗装厚" : string.Empty) + (桝データ.タイプ.Contains("雨") == false ? $"－桝基礎厚" : string.Empty);
			var 数式_wk2v = (新設舗装厚 > 0 ? $"－{新設舗装厚.ConvertTo3DP_Str_計算用()}" : string.Empty) + (桝データ.タイプ.Contains("雨") == false ? $"－{桝基礎厚}" : string.Empty);

			// The 舗装部 rows depend on a nonzero area. The L桝部 label and rows below are always
			// added.
			if (計算諸元.舗装部埋戻面積 != 0)
			{
				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					式 = $"舗装部",
				});

				var 計算式_文字 = $"舗装部埋戻面積×(掘削深" + 文字_wk2v + ")";
				var 計算式_数式 = $"{計算諸元.舗装部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}{数式_wk2v})＝{w舗装部.ConvertTo3DP_Str_計算用()}";

				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					単位 = 単位.体積,
				});

				l桝用計算諸元List.Add(new L桝用計算諸元
				{
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = w舗装部.ConvertTo3DP_Str_計算用(),
					単位 = 単位.体積,
				});
			}

			埋戻工s.Add(new 埋戻工()
			{
				変更不可行フラグ = true,
				式 = $"L桝部",
			});

			// Carries only the base-thickness suffix for the L桝部 text, because that depth never
			// includes 新設舗装厚.
			var wk4 = (桝データ.タイプ.Contains("雨") == false) ? $"－桝基礎厚" : string.Empty;
			var wk5 = (桝データ.タイプ.Contains("雨") == false) ? $"－{桝基礎厚}" : string.Empty;


			if (配管の種類_タイプ.Contains(桝データ.タイプ))
			{
				var 計算式_文字 = $"L桝部埋戻面積×(掘削深－桝上部構造厚" + wk4 + ")";
				var 計算式_数式 = $"{計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{桝上部構造厚.ConvertTo3DP_Str_計算用()}{wk5})＝{L桝.ConvertTo3DP_Str_計算用()}";

				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					単位 = 単位.体積,
				});
				l桝用計算諸元List.Add(new L桝用計算諸元
				{
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = L桝.ConvertTo3DP_Str_計算用(),
					単位 = 単位.体積,
				});
			}
			else
			{
				var 計算式_文字 = $"L桝部埋戻面積×(掘削深－L形側溝総厚" + wk4 + ")";
				var 計算式_数式 = $"{計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}{wk5})＝{L桝.ConvertTo3DP_Str_計算用()}";

				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					単位 = 単位.体積,
				});
				l桝用計算諸元List.Add(new L桝用計算諸元
				{
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = L桝.ConvertTo3DP_Str_計算用(),
					単位 = 単位.体積,
				});
			}

			// The L形部 rows need code 1 and a positive area. Any other case zeroes L形 so the total
			// below excludes it.
			if (item.桝_L型側溝_L形こわしCODE.Equals(1) && 計算諸元.L形部埋戻面積 > 0)
			{
				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					式 = $"L形部",
				});

				var 計算式_文字 = $"L形部埋戻面積×(掘削深－L形側溝総厚" + 文字_wk2v + ")";
				var 計算式_数式 = $"{計算諸元.L形部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}{数式_wk2v})＝{L形.ConvertTo3DP_Str_計算用()}";

				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					単位 = 単位.体積,
				});
				l桝用計算諸元List.Add(new L桝用計算諸元
				{
					タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = L形.ConvertTo3DP_Str_計算用(),
					単位 = 単位.体積,
				});
			}
			else
			{
				// L形 was computed unconditionally above, so zeroing it here keeps w1v and the
				// choice of total text consistent with the rows shown.
				L形 = 0;
			}

			埋戻工s.Add(new 埋戻工()
			{
				変更不可行フラグ = true,
				式 = "計",
			});
			// For example, 1.000 + 0.300 + 0.200 − 0.050 管控除 − 0.020 deduction + 0.010 裏管土量 gives
			// 1.440. The fixed 敷砂 amount is taken off afterwards for the four 雨 types.
			var w1v = w舗装部 + L桝 + L形 - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal() + 裏管土量;

			// The comparison is >= 0, so the "＋裏管土量" suffix is printed for a zero amount as well.
			var 文字_wk0v = 裏管土量 >= 0 ? "＋裏管土量" : "";
			var 数式_wk0v = 裏管土量 >= 0 ? "＋" + 裏管土量.ConvertTo3DP_Str_計算用() : "";

			string 計算式_文字_計;
			string 計算式_数式_計;
			// Only these four exact type names take the extra fixed deduction. L30雨 and L35雨
			// subtract 0.388; the two 小 types subtract 0.390. The same literal is printed in the
			// text.
			if (桝データ.タイプ.Equals("L30雨") || 桝データ.タイプ.Equals("L35雨") || 桝データ.タイプ.Equals("小L30雨") || 桝データ.タイプ.Equals("小L35雨"))
			{
				string 敷砂;
				if (桝データ.タイプ.Equals("L30雨") || 桝データ.タイプ.Equals("L35雨"))
				{
					w1v -= decimal.Parse("0.388");
					敷砂 = $"0.388";
				}
				else
				{
					w1v -= decimal.Parse("0.390");
					敷砂 = $"0.390";
				}
				// The text is chosen from which zone volumes are positive. w1v is the same either
				// way, and unlisted combinations print all three zones.
				if (w舗装部 > 0 && L桝 > 0 && L形 > 0)
				{
					計算式_文字_計 = $"舗装部＋L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else if (w舗装部 > 0 && L桝 > 0 && L形 == 0)
				{
					計算式_文字_計 = $"舗装部＋L桝部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else if (w舗装部 > 0 && L桝 == 0 && L形 == 0)
				{
					計算式_文字_計 = $"舗装部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else if (w舗装部 == 0 && L桝 > 0 && L形 > 0)
				{
					計算式_文字_計 = $"L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else if (w舗装部 == 0 && L桝 == 0 && L形 > 0)
				{
					計算式_文字_計 = $"L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{L形.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else if (w舗装部 == 0 && L桝 > 0 && L形 == 0)
				{
					計算式_文字_計 = $"L桝部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{L桝.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
				else
				{
					計算式_文字_計 = $"舗装部＋L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 文字_wk0v;
					計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{敷砂}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
				}
			}
			else if (w舗装部 > 0 && L桝 > 0 && L形 > 0 && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_計 = $"舗装部＋L桝部＋L形部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
			}
			else if (w舗装部 > 0 && L桝 > 0 && L形 == 0)
			{
				計算式_文字_計 = $"舗装部＋L桝部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";

			}
			else if (w舗装部 > 0 && L桝 == 0 && L形 == 0)
			{
				計算式_文字_計 = $"舗装部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
			}
			else if (w舗装部 == 0 && L桝 > 0 && L形 > 0 && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_計 = $"L桝部＋L形部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
			}
			else if (w舗装部 == 0 && L桝 == 0 && L形 > 0 && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_計 = $"L形部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{L形.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
			}
			else if (w舗装部 == 0 && L桝 > 0 && L形 == 0)
			{
				計算式_文字_計 = $"L桝部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{L桝.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";
			}
			else
			{
				計算式_文字_計 = $"舗装部＋L桝部＋L形部－管控除－埋戻控除量" + 文字_wk0v;
				計算式_数式_計 = $"{w舗装部.ConvertTo3DP_Str_計算用()}＋{L桝.ConvertTo3DP_Str_計算用()}＋{L形.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{数式_wk0v}＝{w1v.ConvertTo3DP_Str_計算用()}";

			}

			// Only the 計 row is priced for backfill. The transport row that follows repeats its
			// value under the improved-soil transport lookup.
			埋戻工s.Add(new 埋戻工()
			{
				Key = 計算Key.埋戻工_計_埋戻埋戻工,
				タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
				計算式_文字 = 計算式_文字_計,
				計算式_数式 = 計算式_数式_計,
				式 = $"{計算式_文字_計}" +
							   Environment.NewLine +
							   $"{計算式_数式_計}",
				計算値 = w1v.ConvertTo3DP_Str_計算用(),
				単位 = 単価info_埋戻.単位,
				単価 = 単価info_埋戻.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_埋戻.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_埋戻.CIVILコード,
			});
			埋戻工s.Add(new 埋戻工()
			{
				Key = 計算Key.埋戻工_計_埋戻運搬工,
				計算式_文字 = $"埋戻運搬工＝埋戻工",
				計算式_数式 = string.Empty,
				式 = $"埋戻運搬工＝埋戻工",
				計算値 = w1v.ConvertTo3DP_Str_計算用(),
				単位 = 単価info_改良土運搬工.単位,
				単価 = 単価info_改良土運搬工.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_改良土運搬工.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_改良土運搬工.CIVILコード,
			});

			// The 管控除 rows explain the deduction already taken from w1v. Their 計算値 is empty, so
			// they are not counted again.
			埋戻工s.Add(new 埋戻工()
			{
				変更不可行フラグ = true,
				式 = $"管控除",
			});

			if (新設取付管CODE == 21 || 新設取付管CODE == 22)
			{
				var 計算式_文字 = $"m当り控除量×(掘削幅－桝本体外径)";
				// The displayed result is computed again from 控除量ref and the width minus 桝本体外径. It
				// is separate from the 管控除 value used in w1v.
				var 計算式_数式 = $"{控除量ref.ConvertTo3DP_Str_計算用()}×({公ます_掘削幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}－{桝データ.桝本体外径.ConvertTo3DP_Str_計算用()})＝{計算Util.体積計算(控除量ref, 公ます_掘削幅.ConvertToDecimal() - 桝データ.桝本体外径).ConvertTo3DP_Str_計算用()}";
				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					タイプ = "新設取付管",
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = string.Empty,
					単位 = 単位.体積,
				});
			}
			else
			{
				var 計算式_文字 = $"m当り控除量×(掘削延長－桝本体外径)";
				var 計算式_数式 = $"{控除量ref.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{桝データ.桝本体外径.ConvertTo3DP_Str_計算用()})＝{計算Util.体積計算(控除量ref, 計算諸元.掘削延長 - 桝データ.桝本体外径).ConvertTo3DP_Str_計算用()}";
				埋戻工s.Add(new 埋戻工()
				{
					変更不可行フラグ = true,
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					タイプ = "新設取付管",
					式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
					計算値 = string.Empty,
					単位 = 単位.体積,
				});
			}
			return 埋戻工s;
		}

		public List<管布設工> 管布設工List作成(公ます断面ViewModel item, bool is公ますOnly, int 桝コード, string 公ます_掘削幅, int 新設取付管CODE, int 施工単価使用CODE)
		{
			//管布設工
			var 管布設工s = new List<管布設工>();

			// Pipe laying is produced only for the 公ます-only case. Otherwise an empty list is
			// returned.
			if (!is公ますOnly)
			{
				return 管布設工s;
			}

			var 桝本体外径 = 桝Util.桝本体外径の取得(桝コード);

			// The length is the width minus the body diameter. For example, 0.800 − 0.300 gives
			// 0.500. The row is listed with 清算値 "0".
			var 管布設工量 = 公ます_掘削幅.ConvertTo3DP_計算用() - 桝本体外径;

			var 計算式_文字 = $"管布設工＝（掘削幅－桝本体外径）＝{公ます_掘削幅.ConvertTo3DP_計算用()}－{桝本体外径.ConvertTo3DP_Str_計算用()}＝{管布設工量.ConvertTo3DP_Str_計算用()}";
			var 計算式_数式 = string.Empty;

			var 単価info_管布設 = 単価Util.単価情報の取得_取付管布設工(item.施工区分CODE, 新設取付管CODE, 施工単価使用CODE, 0M);

			管布設工s.Add(new 管布設工()
			{
				Key = 計算Key.取付管布設工,
				タイプ = $"取付管布設",
				計算式_文字 = 計算式_文字,
				計算式_数式 = 計算式_数式,
				式 = $"{計算式_文字}",
				計算値 = 管布設工量.ConvertTo3DP_Str_計算用(),
				清算値 = "0",
				単位 = 単価info_管布設.単位,
				単価 = 単価info_管布設.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_管布設.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_管布設.CIVILコード,
			});
			return 管布設工s;
		}

		public List<桝接続工> 桝接続工List作成(公ます断面ViewModel item, bool is公ますOnly)
		{
			//桝接続工
			var 桝接続工s = new List<桝接続工>();
			// An empty list results only when the connection count is blank and the case is not
			// 公ます-only.
			if (string.IsNullOrWhiteSpace(item.桝_接続口数) && !is公ますOnly)
			{
				return 桝接続工s;
			}

			var 計上値 = item.桝_接続口数;
			// The 公ます-only case always counts "1" and sets 清算値 to "0". Otherwise the entered count
			// string is used as is, with an empty 清算値.
			if (is公ますOnly)
			{
				計上値 = "1";
			}

			var 計算式_文字 = $"桝接続工＝{計上値}";
			var 計算式_数式 = string.Empty;

			var 単価info_桝接続 = 単価Util.単価情報の取得_ます接続工();

			桝接続工s.Add(new 桝接続工()
			{
				Key = 計算Key.桝接続工_桝接続,
				タイプ = $"桝接続",
				計算式_文字 = 計算式_文字,
				計算式_数式 = 計算式_数式,
				式 = $"{計算式_文字}",
				計算値 = 計上値.ConvertToString(),
				清算値 = is公ますOnly ? "0" : string.Empty,
				単位 = 単価info_桝接続.単位,
				単価 = 単価info_桝接続.単価コード,
				単価名称 = 単価Util.単価名称の取得(単価info_桝接続.CIVILコード),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 単価info_桝接続.CIVILコード,
			});
			return 桝接続工s;
		}

		public List<復旧> 復旧List作成(公ます断面ViewModel item, Lます_計算諸元 計算諸元)
		{
			var 復旧s = new List<復旧>();

			// Restoration is produced only for code 1. Other codes return an empty list.
			if (item.桝_L型側溝_L形こわしCODE.Equals(1))
			{
				// The length is 掘削幅 minus L桝蓋幅. For example, 0.800 − 0.500 gives 0.300. Equal
				// widths give zero, and an empty list is returned with no label row.
				var wk = 計算諸元.掘削幅 - 計算諸元.L桝蓋幅;
				if (wk == 0)
				{
					return 復旧s;
				}

				復旧s.Add(new 復旧()
				{
					変更不可行フラグ = true,
					式 = $"L形部",
				});

				var 計算式_文字 = $"L形側溝設置工＝掘削幅－L桝蓋幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()}＝{wk.ConvertTo3DP_Str_計算用()}";
				var 計算式_数式 = string.Empty;

				var 単価info_L形側溝設置工 = 単価Util.単価情報の取得_L形側溝設置工(item.桝_L型側溝_ブロックCODE);
				復旧s.Add(new 復旧()
				{
					Key = 計算Key.L形側溝設置工,
					計算式_文字 = 計算式_文字,
					計算式_数式 = 計算式_数式,
					タイプ = $"L形側溝設置",
					式 = $"{計算式_文字}",
					施工区分 = 施工区分判定(item.施工区分CODE),

					計算値 = wk.ConvertTo3DP_Str_計算用(),
					単価 = 単価info_L形側溝設置工.単価コード,
					単価名称 = 単価Util.単価名称の取得(単価info_L形側溝設置工.CIVILコード),
					単位 = 単価info_L形側溝設置工.単位,
					CIVILコード = 単価info_L形側溝設置工.CIVILコード,
				});
			}
			return 復旧s;
		}

		public List<L桝用計算諸元> L桝用計算諸元List作成(公ます断面ViewModel item, 桝EntityDataModel 桝データ, Lます_計算諸元 計算諸元)
		{
			// Builds a fresh list of two text rows without 計算値, unlike the rows the subgrade and
			// backfill methods append to the caller's list.
			var L桝計算After = new List<L桝用計算諸元>();

			//路床掘削工
			var 路床掘削量 = 計算Util.体積計算(計算諸元.L桝部掘削面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚);
			var 計算式_文字 = "L桝部掘削面積×(掘削深－L形側溝総厚)";
			var 計算式_数式 = $"{計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()})＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
			L桝計算After.Add(new L桝用計算諸元
			{
				タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
				計算式_文字 = 計算式_文字,
				計算式_数式 = 計算式_数式,
				式 = $"{計算式_文字}" +
							   Environment.NewLine +
							   $"{計算式_数式}",
				単位 = 単位.体積,
			});


			//L桝埋戻工
			var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
			var 桝基礎厚 = 桝Util.桝基礎厚の取得(桝データ.ComboBoxCode);
			var 埋戻量 = 計算Util.体積計算(計算諸元.舗装部埋戻面積, 計算諸元.掘削深 - 新設舗装厚 - 桝基礎厚);
			var 計算式_文字2 = $"舗装部埋戻面積×(掘削深－桝基礎厚)";
			// The depth term prints 新設舗装厚 and 桝基礎厚 added together as one number, so 0.100 and
			// 0.100 appear as 0.200. Unlike the backfill method, 桝基礎厚 is not zeroed here for 雨
			// types.
			var 計算式_数式2 = $"{計算諸元.舗装部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{(新設舗装厚 + 桝基礎厚).ConvertTo3DP_Str_計算用()})＝{埋戻量.ConvertTo3DP_Str_計算用()}";
			L桝計算After.Add(new L桝用計算諸元
			{
				タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
				計算式_文字 = 計算式_文字2,
				計算式_数式 = 計算式_数式2,
				式 = $"{計算式_文字2}" +
							   Environment.NewLine +
							   $"{計算式_数式2}",
				単位 = 単位.体積,
			});

			return L桝計算After;
		}
	}
}
