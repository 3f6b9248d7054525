/*
 * Screen-side copy of one 工事データ record, built from 工事情報EntityDataModel. Text and date parts are
 * copied as strings. Integer selection codes are expanded into groups of bool flags, one flag per
 * accepted code, so a screen can bind each flag to its own option. The empty constructor leaves
 * every flag false and every string null. Clone from BaseViewModel gives a shallow copy of all
 * these values.
 */
using 精算システム_公ます.Model.EntityDataModel.工事データ;

namespace 精算システム_公ます.Model.ViewModel.工事情報 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 工事情報ViewModel : BaseViewModel {

		public int 工事番号 {
			get; set;
		}

		public string 公ます第号 {
			get; set;
		}

		public string 施工場所1 {
			get; set;
		}

		public string 施工場所2 {
			get; set;
		}

		/// <summary>
		/// Date parts stay strings here, copied as-is from the entity, while the print models use
		/// int parts.
		/// </summary>
		public string 工期_着手_令和年 {
			get; set;
		}

		public string 工期_着手_月 {
			get; set;
		}

		public string 工期_着手_日 {
			get; set;
		}

		public string 工期_完了_令和年 {
			get; set;
		}

		public string 工期_完了_月 {
			get; set;
		}

		public string 工期_完了_日 {
			get; set;
		}

		public bool 主たる単価区分_公ます {
			get; set;
		}

		public bool 主たる単価区分_本復旧単独 {
			get; set;
		}

		public bool 主たる施工区分_昼間工事 {
			get; set;
		}

		public bool 主たる施工区分_夜間工事 {
			get; set;
		}

		public bool 共通仮設費_他企業復旧に適用を使用する {
			get; set;
		}

		public string 施工会社名 {
			get; set;
		}

		public string 会社住所1 {
			get; set;
		}

		public string 会社住所2 {
			get; set;
		}

		public string 代表者名 {
			get; set;
		}

		public string 電話番号 {
			get; set;
		}

		public string 担当者 {
			get; set;
		}

		public string 完了届備考1 {
			get; set;
		}

		public string 完了届備考2 {
			get; set;
		}

		public string 完了届備考3 {
			get; set;
		}

		public string 完了届備考4 {
			get; set;
		}

		public string 完了届備考5 {
			get; set;
		}

		public string 完了届備考6 {
			get; set;
		}

		public string 完了届備考7 {
			get; set;
		}

		public bool 埋戻工の選択_人力 {
			get; set;
		}

		public bool 埋戻工の選択_機械 {
			get; set;
		}

		public bool 埋戻工の選択_BF併用 {
			get; set;
		}

		/// <summary>
		/// 仮置 and 民間プラント come from one code, 0 or 1, for both 改良土 and 発生土 transport.
		/// </summary>
		public bool 改良土運搬工の選択_仮置 {
			get; set;
		}

		public bool 改良土運搬工の選択_民間プラント {
			get; set;
		}

		public bool 改良土運搬工の選択_小菅不可平和島使用 {
			get; set;
		}

		public bool 発生土運搬工の選択_仮置 {
			get; set;
		}

		public bool 発生土運搬工の選択_民間プラント {
			get; set;
		}

		public bool 発生土運搬工の選択_小菅不可平和島使用 {
			get; set;
		}

		public int 舗装版破砕工_仮復旧CODE {
			get; set;
		}

		public int 舗装版破砕工_本復旧CODE {
			get; set;
		}

		public bool 舗装版破砕工_本復旧_補助工法 {
			get; set;
		}

		public bool 路床掘削_人力 {
			get; set;
		}

		public bool 路床掘削_併用 {
			get; set;
		}

		public bool 路床掘削_機械 {
			get; set;
		}

		public bool 路床掘削_BF併用 {
			get; set;
		}

		public bool 路盤砕石掘削_人力 {
			get; set;
		}

		public bool 路盤砕石掘削_併用 {
			get; set;
		}

		public bool 路盤砕石掘削_機械 {
			get; set;
		}

		public bool 路盤砕石掘削_BF併用 {
			get; set;
		}

		public bool 路盤遮断砂掘削_人力 {
			get; set;
		}

		public bool 路盤遮断砂掘削_併用 {
			get; set;
		}

		public bool 路盤遮断砂掘削_機械 {
			get; set;
		}

		public bool 路盤遮断砂掘削_BF併用 {
			get; set;
		}

		public string 会社番号 {
			get; set;
		}

		public string 選任届_令和年 {
			get; set;
		}

		public string 選任届_月 {
			get; set;
		}

		public string 選任届_日 {
			get; set;
		}

		public string 下水道事務所 {
			get; set;
		}

		public string お客さまサービス課長 {
			get; set;
		}

		public string メンテ代表理事 {
			get; set;
		}

		public string 現場管理者 {
			get; set;
		}

		public string 選任届_公ます {
			get; set;
		}

		/// <summary>
		/// 工事情報画面の選任届情報タブにある
		/// </summary>
		public bool 報告書表示タイプ_代表取締役 {
			get; set;
		}

		public bool 報告書表示タイプ_代表取締役社長 {
			get; set;
		}

		/// <summary>
		/// 空のViewModel
		/// </summary>
		public 工事情報ViewModel() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="edm">EntityDataModel</param>
		public 工事情報ViewModel( 工事情報EntityDataModel edm ) {

			// edm must not be null, because the first read of edm.工事番号 would throw
			// NullReferenceException.
			this.工事番号 = edm.工事番号;
			this.公ます第号 = edm.公ます第号;
			this.施工場所1 = edm.施工場所1;
			this.施工場所2 = edm.施工場所2;
			this.工期_着手_令和年 = edm.工期_着手_令和年;
			this.工期_着手_月 = edm.工期_着手_月;
			this.工期_着手_日 = edm.工期_着手_日;
			this.工期_完了_令和年 = edm.工期_完了_令和年;
			this.工期_完了_月 = edm.工期_完了_月;
			this.工期_完了_日 = edm.工期_完了_日;
			// Each code becomes one flag per value it may take. For 主たる単価区分 = 1, 公ます is false and
			// 本復旧単独 is true. A value of 2 sets both false, so an out-of-range code leaves no
			// option selected.
			this.主たる単価区分_公ます = ( edm.主たる単価区分 == 0 );
			this.主たる単価区分_本復旧単独 = ( edm.主たる単価区分 == 1 );
			this.主たる施工区分_昼間工事 = ( edm.主たる施工区分 == 0 );
			this.主たる施工区分_夜間工事 = ( edm.主たる施工区分 == 1 );
			// Only a stored 1 turns this flag on; 0 and any other value give false.
			this.共通仮設費_他企業復旧に適用を使用する = ( edm.共通仮設費_他企業復旧に適用を使用する == 1 );
			this.施工会社名 = edm.施工会社名;
			this.会社住所1 = edm.会社住所1;
			this.会社住所2 = edm.会社住所2;
			this.代表者名 = edm.代表者名;
			this.電話番号 = edm.電話番号;
			this.担当者 = edm.担当者;
			this.完了届備考1 = edm.完了届備考1;
			this.完了届備考2 = edm.完了届備考2;
			this.完了届備考3 = edm.完了届備考3;
			this.完了届備考4 = edm.完了届備考4;
			this.完了届備考5 = edm.完了届備考5;
			this.完了届備考6 = edm.完了届備考6;
			this.完了届備考7 = edm.完了届備考7;
			// 埋戻工の選択 maps 0, 1 and 2 to 人力, 機械 and BF併用.
			this.埋戻工の選択_人力 = ( edm.埋戻工の選択 == 0 );
			this.埋戻工の選択_機械 = ( edm.埋戻工の選択 == 1 );
			this.埋戻工の選択_BF併用 = ( edm.埋戻工の選択 == 2 );
			this.改良土運搬工の選択_仮置 = ( edm.改良土運搬工の選択 == 0 );
			this.改良土運搬工の選択_民間プラント = ( edm.改良土運搬工の選択 == 1 );
			// 小菅不可平和島使用 is read from its own entity field, so it can be true alongside either 仮置
			// or 民間プラント.
			this.改良土運搬工の選択_小菅不可平和島使用 = ( edm.改良土運搬工の選択_小菅不可平和島使用 == 1 );
			this.発生土運搬工の選択_仮置 = ( edm.発生土運搬工の選択 == 0 );
			this.発生土運搬工の選択_民間プラント = ( edm.発生土運搬工の選択 == 1 );
			this.発生土運搬工の選択_小菅不可平和島使用 = ( edm.発生土運搬工の選択_小菅不可平和島使用 == 1 );
			// The two 舗装版破砕工 codes are copied as ints rather than expanded into flags.
			this.舗装版破砕工_仮復旧CODE = edm.舗装版破砕工_仮復旧CODE;
			this.舗装版破砕工_本復旧CODE = edm.舗装版破砕工_本復旧CODE;
			this.舗装版破砕工_本復旧_補助工法 = ( edm.舗装版破砕工_本復旧_補助工法 == 1 );
			// The three 掘削 codes take four values each: 0 人力, 1 併用, 2 機械, 3 BF併用.
			this.路床掘削_人力 = ( edm.路床掘削 == 0 );
			this.路床掘削_併用 = ( edm.路床掘削 == 1 );
			this.路床掘削_機械 = ( edm.路床掘削 == 2 );
			this.路床掘削_BF併用 = ( edm.路床掘削 == 3 );
			this.路盤砕石掘削_人力 = ( edm.路盤砕石掘削 == 0 );
			this.路盤砕石掘削_併用 = ( edm.路盤砕石掘削 == 1 );
			this.路盤砕石掘削_機械 = ( edm.路盤砕石掘削 == 2 );
			this.路盤砕石掘削_BF併用 = ( edm.路盤砕石掘削 == 3 );
			this.路盤遮断砂掘削_人力 = ( edm.路盤遮断砂掘削 == 0 );
			this.路盤遮断砂掘削_併用 = ( edm.路盤遮断砂掘削 == 1 );
			this.路盤遮断砂掘削_機械 = ( edm.路盤遮断砂掘削 == 2 );
			this.路盤遮断砂掘削_BF併用 = ( edm.路盤遮断砂掘削 == 3 );
			this.会社番号 = edm.会社番号;
			this.選任届_令和年 = edm.選任届_令和年;
			this.選任届_月 = edm.選任届_月;
			this.選任届_日 = edm.選任届_日;
			this.下水道事務所 = edm.下水道事務所;
			this.お客さまサービス課長 = edm.お客さまサービス課長;
			this.メンテ代表理事 = edm.メンテ代表理事;
			this.現場管理者 = edm.現場管理者;
			this.選任届_公ます = edm.選任届_公ます;
			// 報告書表示タイプ 0 selects 代表取締役 and 1 selects 代表取締役社長; any other value selects neither.
			this.報告書表示タイプ_代表取締役 = ( edm.報告書表示タイプ == 0 );
			this.報告書表示タイプ_代表取締役社長 = ( edm.報告書表示タイプ == 1 );
		}

	}
}
