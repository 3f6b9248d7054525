/*
 * Turns cross-section rows from a ListView into pavement-aggregation entries and stores them
 * through DataStore. Each row's Tag holds either a 公ます断面ViewModel or a 取付管断面ViewModel. 新規追加 groups
 * the unlinked rows by pavement composition, 施工区分CODE and 復旧タイプCODE. It builds one 舗装集計入力DataModel
 * per group, links every section ID to that entry's ID, and saves the whole set. 既存の舗装集計に追加 adds
 * rows into an aggregation the user picked, reusing a matching entry or appending a new one. 全て上書き
 * follows those links to rebuild rows, and it relies on the CreateInit_* helpers producing the
 * same 施工箇所 prefix each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.DataFormat;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Util;

namespace 精算システム_公ます.Service.舗装集計先の選択 {
	using 精算システム_公ます.Model.ViewModel.入力画面;

	public class 舗装集計先の選択Service : BaseService {
		/// <summary>
		/// Returns whatever DataStore.舗装集計入力_追加 returns for the new aggregation, which holds one
		/// entry per distinct group found among the rows.
		/// </summary>
		public string 新規追加(入力ListViewModel data, ListView.ListViewItemCollection items) {
			var w舗装集計入力VM = new 舗装集計入力ViewModel();
			w舗装集計入力VM.備考 = data.桝_備考 + " 舗装集計";
			w舗装集計入力VM.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();
			var w舗装集計入力DM = new List<舗装集計入力DataModel>();
			// The three dictionaries share one key. w舗装構成DIC holds one composition per group, and
			// w桝DIC and w管DIC hold the sections assigned to it. The first key part is 地区名 +
			// 舗装識別番号, or a fresh GUID when a different composition collides with an existing key.
			var w舗装構成DIC = new Dictionary<(string 舗装ID, int 施工区分CODE, int 復旧タイプCODE), 舗装構成ViewModel>();
			var w桝DIC = new Dictionary<(string 舗装ID, int 施工区分CODE, int 復旧タイプCODE), List<公ます断面ViewModel>>();
			var w管DIC = new Dictionary<(string 舗装ID, int 施工区分CODE, int 復旧タイプCODE), List<取付管断面ViewModel>>();
			foreach (ListViewItem item in items) {
				// Rows with text in the fifth column are skipped entirely, so only rows with a
				// blank fifth column are grouped.
				if (string.IsNullOrWhiteSpace(item.SubItems[4].Text)) {
					// The first column decides the Tag type. A Tag of any other type makes the
					// cast throw InvalidCastException.
					if (item.SubItems[0].Text.StartsWith("桝")) {
						var w断面VM = (公ます断面ViewModel)item.Tag;
						var w施工区分 = w断面VM.施工区分CODE;
						var w復旧タイプ = w断面VM.復旧タイプCODE;
						var w地区名 = w断面VM.舗装構成.地区名;
						var w舗装識別番号 = w断面VM.舗装構成.舗装識別番号;

						//計算用の設定
						var w断面Key = (w地区名 + w舗装識別番号, w施工区分, w復旧タイプ);

						// The natural key already exists, so the stored composition decides
						// whether this section can join that group.
						if (w舗装構成DIC.ContainsKey((w地区名 + w舗装識別番号, w施工区分, w復旧タイプ))) {
							//見込んだ舗装構成
							var w舗装情報 = w舗装構成DIC[w断面Key];
							var wIs同じ = 舗装Util.舗装構成の比較(w舗装情報, w断面VM.舗装構成);

							if (wIs同じ) {
								if (w桝DIC.ContainsKey(w断面Key)) {
									w桝DIC[w断面Key].Add(w断面VM);
								} else {
									w桝DIC.Add(w断面Key, new List<公ます断面ViewModel> { w断面VM });
								}
							} else {
								//施工区分と復旧タイプを比較して一致しないものがあるか比較する
								var wIs一致 = false;
								// Scans every group, including GUID-keyed ones, for the same
								// 施工区分CODE and 復旧タイプCODE with an equal composition; the first
								// match wins because of the break.
								foreach (var kvp in w舗装構成DIC.ToDictionary(a => a.Key, a => a.Value)) {
									var wItem = kvp.Key;
									if (wItem.施工区分CODE.Equals(w施工区分)) {
										if (wItem.復旧タイプCODE.Equals(w復旧タイプ)) {
											if (舗装Util.舗装構成の比較(kvp.Value, w断面VM.舗装構成)) {
												var wAdd_断面Key = (kvp.Key.舗装ID, w施工区分, w復旧タイプ);
												if (w桝DIC.ContainsKey(wAdd_断面Key)) {
													w桝DIC[wAdd_断面Key].Add(w断面VM);
												} else {
													w桝DIC.Add(wAdd_断面Key, new List<公ます断面ViewModel> { w断面VM });
												}
												wIs一致 = true;
												break;
											}
										}
									}
								}

								//条件に一致する物がない場合は新規で追加する
								if (!wIs一致) {
									// Example: two sections both keyed ("A1", 1, 2) with different
									// compositions end up in separate entries, because the second
									// gets a GUID key. A later section with the second composition
									// is found by the scan above.
									var wNewKey = Guid.NewGuid().ToString();
									w舗装構成DIC.Add((wNewKey, w施工区分, w復旧タイプ), w断面VM.舗装構成);
									if (w桝DIC.ContainsKey((wNewKey, w施工区分, w復旧タイプ))) {
										w桝DIC[(wNewKey, w施工区分, w復旧タイプ)].Add(w断面VM);
									} else {
										w桝DIC.Add((wNewKey, w施工区分, w復旧タイプ), new List<公ます断面ViewModel> { w断面VM });
									}
								}
							}
						} else {
							// The first section seen under a key starts its group.
							w舗装構成DIC.Add(w断面Key, w断面VM.舗装構成);
							w桝DIC.Add(w断面Key, new List<公ます断面ViewModel> { w断面VM });
						}
					} else {
						// Mirrors the 桝 path but fills w管DIC. Both paths share w舗装構成DIC, so a 桝
						// and a 取付管 with the same key and composition share one entry.
						var w断面VM = (取付管断面ViewModel)item.Tag;
						var w施工区分 = w断面VM.施工区分CODE;
						var w復旧タイプ = w断面VM.復旧タイプCODE;
						var w地区名 = w断面VM.舗装構成.地区名;
						var w舗装識別番号 = w断面VM.舗装構成.舗装識別番号;

						//計算用の設定
						var w断面Key = (w地区名 + w舗装識別番号, w施工区分, w復旧タイプ);

						if (w舗装構成DIC.ContainsKey((w地区名 + w舗装識別番号, w施工区分, w復旧タイプ))) {
							//見込んだ舗装構成
							var w舗装情報 = w舗装構成DIC[w断面Key];
							var wIs同じ = 舗装Util.舗装構成の比較(w舗装情報, w断面VM.舗装構成);

							if (wIs同じ) {
								if (w管DIC.ContainsKey(w断面Key)) {
									w管DIC[w断面Key].Add(w断面VM);
								} else {
									w管DIC.Add(w断面Key, new List<取付管断面ViewModel> { w断面VM });
								}
							} else {
								//施工区分と復旧タイプを比較して一致しないものがあるか比較する
								var wIs一致 = false;
								foreach (var kvp in w舗装構成DIC.ToDictionary(a => a.Key, a => a.Value)) {
									var wItem = kvp.Key;
									if (wItem.施工区分CODE.Equals(w施工区分)) {
										if (wItem.復旧タイプCODE.Equals(w復旧タイプ)) {
											if (舗装Util.舗装構成の比較(kvp.Value, w断面VM.舗装構成)) {
												var wAdd_断面Key = (kvp.Key.舗装ID, w施工区分, w復旧タイプ);
												if (w管DIC.ContainsKey(wAdd_断面Key)) {
													w管DIC[wAdd_断面Key].Add(w断面VM);
												} else {
													w管DIC.Add(wAdd_断面Key, new List<取付管断面ViewModel> { w断面VM });
												}
												wIs一致 = true;
												break;
											}
										}
									}
								}

								//条件に一致する物がない場合は新規で追加する
								if (!wIs一致) {
									var wNewKey = Guid.NewGuid().ToString();
									w舗装構成DIC.Add((wNewKey, w施工区分, w復旧タイプ), w断面VM.舗装構成);
									if (w管DIC.ContainsKey((wNewKey, w施工区分, w復旧タイプ))) {
										w管DIC[(wNewKey, w施工区分, w復旧タイプ)].Add(w断面VM);
									} else {
										w管DIC.Add((wNewKey, w施工区分, w復旧タイプ), new List<取付管断面ViewModel> { w断面VM });
									}
								}
							}
						} else {
							w舗装構成DIC.Add(w断面Key, w断面VM.舗装構成);
							w管DIC.Add(w断面Key, new List<取付管断面ViewModel> { w断面VM });
						}
					}
				}
			}

			// Read once. Each 仮置 flag sets its CODE to 1 when false and 0 when true.
			var w工事情報VM = DataStore.工事情報_保存データ呼出();
			var w舗装集計AddTitle = data.タイトル;

			#region 桝DICから
			//桝DICから
			foreach (var item in w舗装構成DIC) {
				// This ID becomes both the entry's 舗装集計入力ID and the link target for all of its
				// sections.
				var wGuid = Guid.NewGuid().ToString();
				var w舗装集計入DM = new 舗装集計入力DataModel {
					舗装集計入力ID = wGuid,
					舗装構成 = item.Value,
					改良土運搬方法CODE = !w工事情報VM.改良土運搬工の選択_仮置 ? 1 : 0,
					発生土処分方法CODE = !w工事情報VM.発生土運搬工の選択_仮置 ? 1 : 0,
					復旧タイプCODE = item.Key.復旧タイプCODE
				};

				//桝DIC
				if (w桝DIC.ContainsKey(item.Key)) {
					//桝仮復旧DataList作成
					var w桝_仮復旧面積DataModelList = CreateInit_桝_仮復旧面積DataList(w桝DIC[item.Key], data, w舗装集計AddTitle);
					w舗装集計入DM.舗装集計_仮復旧面積DataModelList.AddRange(w桝_仮復旧面積DataModelList);
					//追加工種明細(桝)デフォルトList作成
					w舗装集計入DM.舗装集計_追加工種DataModelList = Create追加工種デフォルトList(false);
					foreach (var dt in w桝DIC[item.Key]) {
						// Linking section ID to entry ID is what lets 全て上書き find this entry later.
						DataStore.断面舗装集計_紐付追加(dt.桝断面ID, wGuid);
					}
				}
				//取DIC
				if (w管DIC.ContainsKey(item.Key)) {
					//取仮復旧DataList作成
					var w取_仮復旧面積DataModelList = CreateInit_取付管_仮復旧面積DataList(w管DIC[item.Key], data.公ます_詳細.取付管_掘削幅, w舗装集計AddTitle);
					//街きょDataList作成
					var w取_街きょ面積DataModelList = CreateInit_取付管_街きょ面積DataList(w管DIC[item.Key], w舗装集計AddTitle);

					w舗装集計入DM.舗装集計_仮復旧面積DataModelList.AddRange(w取_仮復旧面積DataModelList);

					w舗装集計入DM.舗装集計_街きょ面積DataModelList.AddRange(w取_街きょ面積DataModelList);
					//追加工種明細(取)デフォルトList作成
					w舗装集計入DM.舗装集計_追加工種DataModelList = Create追加工種デフォルトList(false);
					foreach (var dt in w管DIC[item.Key]) {
						DataStore.断面舗装集計_紐付追加(dt.取付管断面ID, wGuid);
					}
				}

				w舗装集計入力VM.舗装集計入力DataModelList.Add(w舗装集計入DM);
			}

			// All entries are saved in one call, after every section link has been added.
			return DataStore.舗装集計入力_追加(w舗装集計入力VM);
			#endregion

		}

		/// <summary>
		/// 初期化済みの(桝)仮復旧面積DataListを作成する
		/// </summary>
		private List<舗装集計_仮復旧面積DataModel> CreateInit_桝_仮復旧面積DataList(List<公ます断面ViewModel> vmList, 入力ListViewModel vm入力List, string title) {
			var w桝_仮復旧面積List = new List<舗装集計_仮復旧面積DataModel>();
			foreach (var item in vmList) {
				// 施工箇所用
				var r路面状況 = "";
				// Maps 路面状況CODE to a label: -1 gives "舗(歩)", 4 gives "セットバック(舗)" and 0 gives "桝".
				// Any other code leaves the label empty, so 施工箇所 ends in ":".
				if (item.路面状況CODE.Equals(-1)) {
					r路面状況 = "舗(歩)";
				} else if (item.路面状況CODE.Equals(4)) {
					r路面状況 = "セットバック(舗)";
				} else if (item.路面状況CODE.Equals(0)) {
					r路面状況 = "桝";
				}
				// 幅入力用
				var w幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? vm入力List.公ます_詳細.公ます_掘削幅 : item.掘削幅;
				// タイプ入力用
				var w桝タイプ = CacheDataStore.桝List.Where(a => a.ComboBoxCode.Equals(vm入力List.公ます_詳細.公ます_新設桝CODE)).Select(a => a.名称).FirstOrDefault() ?? string.Empty;
				// Only names containing "丸桝" get a lid suffix. The enum's GetHashCode is its
				// underlying int value, which is what gets compared with the CODE.
				if (w桝タイプ.Contains("丸桝")) {
					if (vm入力List.公ます_詳細.公ます_新設桝蓋CODE == 公ます属性.新設桝蓋.Co蓋.GetHashCode()) {
						w桝タイプ += "(Co蓋)";
					}
					if (vm入力List.公ます_詳細.公ます_新設桝蓋CODE == 公ます属性.新設桝蓋.鉄蓋.GetHashCode()) {
						w桝タイプ += "(鉄枠)";
					}
				}


				// Example: title "A", Index 0 and code -1 give "A 桝-1:舗(歩)". The text up to the
				// last ':' is what 仮復旧面積の上書き matches on.
				var dm = new 舗装集計_仮復旧面積DataModel {
					施工箇所 = $"{title} 桝-{(item.Index + 1)}:{r路面状況}",
					幅 = w幅,
					延長 = item.掘削延長,
					桝タイプ = w桝タイプ.Replace("(歩)", "").Replace("(車)", ""),
				};

				// The L形 deduction applies only to code 0. A null or blank area leaves both
				// deduction fields unset.
				if (item.路面状況CODE.Equals(0)) {
					var w舗装控除面積 = L形部面積作成(vm入力List.公ます_詳細, item);
					if (!string.IsNullOrWhiteSpace(w舗装控除面積)) {
						dm.舗装控除_名称1 = "L形面積控除";
						dm.舗装控除_面積1 = w舗装控除面積;
					}
				}
				w桝_仮復旧面積List.Add(dm);
			}
			return w桝_仮復旧面積List;
		}

		/// <summary>
		/// 初期化済みの(管)仮復旧面積DataListを作成する
		/// </summary>
		private List<舗装集計_仮復旧面積DataModel> CreateInit_取付管_仮復旧面積DataList(List<取付管断面ViewModel> vmList, string 掘削幅, string title) {
			var w取_仮復旧面積List = new List<舗装集計_仮復旧面積DataModel>();
			// Code 2 is handled by the 街きょ list instead, so each section lands in exactly one of
			// the two lists. Code 0 gives "舗(歩)", code 1 gives "舗(車)", and any other code gives an
			// empty label.
			foreach (var item in vmList.Where(a => !a.路面状況CODE.Equals(2))) {//街きょ管は除外する
				var r路面状況 = "";
				if (item.路面状況CODE.Equals(0)) {
					r路面状況 = "舗(歩)";
				} else if (item.路面状況CODE.Equals(1)) {
					r路面状況 = "舗(車)";
				}
				var w幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 掘削幅 : item.掘削幅;
				var dm = new 舗装集計_仮復旧面積DataModel {
					施工箇所 = $"{title} 取-{(item.Index + 1)}:{r路面状況}",
					幅 = w幅,
					延長 = item.掘削延長,
				};
				w取_仮復旧面積List.Add(dm);
			}
			return w取_仮復旧面積List;
		}

		/// <summary>
		/// 初期化済みの街きょ面積DataListを作成する
		/// </summary>
		private List<舗装集計_街きょ面積DataModel> CreateInit_取付管_街きょ面積DataList(List<取付管断面ViewModel> vmList, string title) {
			var w街きょ_面積一覧List = new List<舗装集計_街きょ面積DataModel>();
			// Only code-2 sections belong here. Their 施工箇所 has no ':', so 全て上書き matches these rows
			// exactly.
			foreach (var item in vmList.Where(a => a.路面状況CODE.Equals(2))) {
				var dm = new 舗装集計_街きょ面積DataModel {
					施工箇所 = $"{title} 取-{(item.Index + 1)}",
					計算タイプ = "仮復旧部",
					施工幅 = item.掘削幅,
					施工延長 = item.掘削延長,
					ブロックタイプ = CacheDataStore.街きょList.Where(a => a.ComboBoxCode.Equals(item.境界ブロック_ブロックCODE)).Select(a => a.名称).FirstOrDefault(),
					前厚 = item.街渠_前厚,
					後厚 = item.街渠_後厚,
					砕石厚 = item.街渠_砕石厚,
					調整Co厚 = item.街渠_調整Co厚,
				};
				w街きょ_面積一覧List.Add(dm);
			}
			return w街きょ_面積一覧List;
		}

		public void 既存の舗装集計に追加(ListView.ListViewItemCollection items, ListViewItem selectData, 入力ListViewModel data) {
			// selectData.Tag must be a KeyValuePair<string, 入力ListViewModel>. Its Key picks the
			// target aggregation in the stored 入力情報.
			var w選択 = ((KeyValuePair<string, 入力ListViewModel>)selectData.Tag);
			var w工事情報VM = DataStore.工事情報_保存データ呼出();
			foreach (ListViewItem item in items) {
				if (string.IsNullOrWhiteSpace(item.SubItems[4].Text)) {
					if (item.SubItems[0].Text.StartsWith("桝")) {
						var wGuid = Guid.NewGuid().ToString();
						var w断面VM = (公ます断面ViewModel)item.Tag;
						var w施工区分 = w断面VM.施工区分CODE;
						var w復旧タイプ = w断面VM.復旧タイプCODE;
						var w地区名 = w断面VM.舗装構成.地区名;
						var w舗装識別番号 = w断面VM.舗装構成.舗装識別番号;

						// Re-read for every row.
						var w入力情報DM = DataStore.入力情報_保存データ呼出();
						// Searches only the chosen aggregation and returns its first entry with
						// equal 復旧タイプCODE, 施工区分CODE and composition.
						var w紐付舗装集計TMP = 桝_舗装が舗装集計に作成されているか(w入力情報DM[w選択.Key], w断面VM);

						// Matched: the rows are appended and the section is linked to the existing
						// entry, which keeps its own 追加工種 list.
						if (w紐付舗装集計TMP != null) {
							//桝_仮復旧面積一覧データ作成
							var w桝断面 = new List<公ます断面ViewModel> { w断面VM };
							var w桝_仮復旧面積DataModelList = CreateInit_桝_仮復旧面積DataList(w桝断面, data, data.タイトル);
							w紐付舗装集計TMP.舗装集計_仮復旧面積DataModelList.AddRange(w桝_仮復旧面積DataModelList);
							DataStore.断面舗装集計_紐付追加(w断面VM.桝断面ID, w紐付舗装集計TMP.舗装集計入力ID);
						} else {
							var w舗装集計入DM = new 舗装集計入力DataModel {
								舗装集計入力ID = wGuid,
								舗装構成 = w断面VM.舗装構成,
								改良土運搬方法CODE = !w工事情報VM.改良土運搬工の選択_仮置 ? 1 : 0,
								発生土処分方法CODE = !w工事情報VM.発生土運搬工の選択_仮置 ? 1 : 0,
								復旧タイプCODE = w復旧タイプ
							};

							//桝_仮復旧面積一覧データ作成
							var w桝断面 = new List<公ます断面ViewModel> { w断面VM };
							var w桝_仮復旧面積DataModelList = CreateInit_桝_仮復旧面積DataList(w桝断面, data, data.タイトル);
							w舗装集計入DM.舗装集計_仮復旧面積DataModelList.AddRange(w桝_仮復旧面積DataModelList);
							//桝_追加工種のデフォルト登録
							w舗装集計入DM.舗装集計_追加工種DataModelList = Create追加工種デフォルトList(false);

							#region 断面舗装集計_桝断面_舗装集計ID紐付IDをAddする
							DataStore.断面舗装集計_紐付追加(w断面VM.桝断面ID, wGuid);
							#endregion

							// A new entry is stored under the chosen aggregation's key.
							DataStore.舗装集計入力_DataModel追加(w選択.Key, w舗装集計入DM);
						}
					} else {
						var wGuid = Guid.NewGuid().ToString();
						var w断面VM = (取付管断面ViewModel)item.Tag;
						var w施工区分 = w断面VM.施工区分CODE;
						var w復旧タイプ = w断面VM.復旧タイプCODE;
						var w地区名 = w断面VM.舗装構成.地区名;
						var w舗装識別番号 = w断面VM.舗装構成.舗装識別番号;
						var w入力情報DM = DataStore.入力情報_保存データ呼出();
						var w紐付舗装集計TMP = 取付管_舗装が舗装集計に作成されているか(w入力情報DM[w選択.Key], w断面VM);

						if (w紐付舗装集計TMP != null) {
							//取_仮復旧面積一覧データ作成
							var w取_断面 = new List<取付管断面ViewModel> { w断面VM };
							var w取_仮復旧面積DataModelList = CreateInit_取付管_仮復旧面積DataList(w取_断面, data.公ます_詳細.取付管_掘削幅, data.タイトル);
							//取_街きょ面積一覧データ作成
							var w取_街きょ面積DataModelList = CreateInit_取付管_街きょ面積DataList(w取_断面, data.タイトル);

							w紐付舗装集計TMP.舗装集計_仮復旧面積DataModelList.AddRange(w取_仮復旧面積DataModelList);
							w紐付舗装集計TMP.舗装集計_街きょ面積DataModelList.AddRange(w取_街きょ面積DataModelList);

							DataStore.断面舗装集計_紐付追加(w断面VM.取付管断面ID, w紐付舗装集計TMP.舗装集計入力ID);
						} else {
							var w舗装集計入DM = new 舗装集計入力DataModel {
								舗装集計入力ID = wGuid,
								舗装構成 = w断面VM.舗装構成,
								改良土運搬方法CODE = !w工事情報VM.改良土運搬工の選択_仮置 ? 1 : 0,
								発生土処分方法CODE = !w工事情報VM.発生土運搬工の選択_仮置 ? 1 : 0,
								復旧タイプCODE = w復旧タイプ
							};
							//取_仮復旧面積一覧データ作成
							var w取_断面 = new List<取付管断面ViewModel> { w断面VM };
							var w取_仮復旧面積DataModelList = CreateInit_取付管_仮復旧面積DataList(w取_断面, data.公ます_詳細.取付管_掘削幅, data.タイトル);
							//取_街きょ面積一覧データ作成
							var w取_街きょ面積DataModelList = CreateInit_取付管_街きょ面積DataList(w取_断面, data.タイトル);

							w舗装集計入DM.舗装集計_仮復旧面積DataModelList.AddRange(w取_仮復旧面積DataModelList);
							w舗装集計入DM.舗装集計_街きょ面積DataModelList.AddRange(w取_街きょ面積DataModelList);
							//取_追加工種のデフォルト登録
							w舗装集計入DM.舗装集計_追加工種DataModelList = Create追加工種デフォルトList(false);
							#region 断面舗装集計_桝断面_舗装集計ID紐付IDをAddする

							DataStore.断面舗装集計_紐付追加(w断面VM.取付管断面ID, wGuid);
							#endregion

							DataStore.舗装集計入力_DataModel追加(w選択.Key, w舗装集計入DM);
						}
					}
				}
			}
		}

		/// <summary>
		/// 桝の仮復旧面積一覧で舗装が集計に作成されているかを調べる
		/// </summary>
		public bool 桝_舗装が舗装集計に作成されているか(Dictionary<string, 入力ListViewModel> 入力ListData, 公ます断面ViewModel vm断面) {
			// Scans every aggregation in the dictionary and returns true at the first entry with
			// equal 復旧タイプCODE, 施工区分CODE and composition.
			var w舗装構成 = vm断面.舗装構成;
			var w復旧タイプ = vm断面.復旧タイプCODE;
			var w施工区分 = vm断面.施工区分CODE;

			foreach (var 入力ListDataItem in 入力ListData) {
				foreach (var 仮復旧面積DataModelItem in 入力ListDataItem.Value.舗装集計入力.舗装集計入力DataModelList) {
					if (w復旧タイプ == 仮復旧面積DataModelItem.復旧タイプCODE && w施工区分 == 仮復旧面積DataModelItem.施工区分CODE && 舗装Util.舗装構成の比較(w舗装構成, 仮復旧面積DataModelItem.舗装構成)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Single-aggregation overload that returns the first matching entry, or null when none
		/// matches.
		/// </summary>
		public 舗装集計入力DataModel 桝_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 公ます断面ViewModel vm断面) {
			var w舗装構成 = vm断面.舗装構成;
			var w復旧タイプ = vm断面.復旧タイプCODE;
			var w施工区分 = vm断面.施工区分CODE;

				foreach (var 仮復旧面積DataModelItem in 入力ListData.舗装集計入力.舗装集計入力DataModelList) {
					if(w復旧タイプ == 仮復旧面積DataModelItem.復旧タイプCODE && w施工区分 == 仮復旧面積DataModelItem.施工区分CODE && 舗装Util.舗装構成の比較(w舗装構成, 仮復旧面積DataModelItem.舗装構成)){
							return 仮復旧面積DataModelItem;
						}
				}
			return null;
		}

		/// <summary>
		/// 取付管の仮復旧面積一覧で舗装が集計に作成されているかを調べる
		/// </summary>
		public bool 取付管_舗装が舗装集計に作成されているか(Dictionary<string, 入力ListViewModel> 入力ListData, 取付管断面ViewModel vm断面) {
			// Same scan as the 桝 version, keyed on the 取付管 section's values.
			var w舗装構成 = vm断面.舗装構成;
			var w復旧タイプ = vm断面.復旧タイプCODE;
			var w施工区分 = vm断面.施工区分CODE;

			foreach (var 入力ListDataItem in 入力ListData) {
				foreach (var 舗装集計DataModelItem in 入力ListDataItem.Value.舗装集計入力.舗装集計入力DataModelList) {
					if(w復旧タイプ == 舗装集計DataModelItem.復旧タイプCODE && w施工区分 == 舗装集計DataModelItem.施工区分CODE && 舗装Util.舗装構成の比較(w舗装構成, 舗装集計DataModelItem.舗装構成)){
							return true;
				}
				}
			}
			return false;
		}
		/// <summary>
		/// Single-aggregation overload that returns the matching entry or null.
		/// </summary>
		public 舗装集計入力DataModel 取付管_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 取付管断面ViewModel vm断面) {
			var w舗装構成 = vm断面.舗装構成;
			var w復旧タイプ = vm断面.復旧タイプCODE;
			var w施工区分 = vm断面.施工区分CODE;

				foreach (var 舗装集計DataModelItem in 入力ListData.舗装集計入力.舗装集計入力DataModelList) {
					if(w復旧タイプ == 舗装集計DataModelItem.復旧タイプCODE && w施工区分 == 舗装集計DataModelItem.施工区分CODE && 舗装Util.舗装構成の比較(w舗装構成, 舗装集計DataModelItem.舗装構成)){
							return 舗装集計DataModelItem;
				}
				}
			return null;
		}

		private List<舗装集計_追加工種DataModel> Create追加工種デフォルトList(bool is本復旧単独Data) {
			var w追加工種明細_R07DataList = new List<舗装集計_追加工種DataModel>();
			// Filters the cached defaults by 種別コード: 1 when is本復旧単独Data is true, otherwise 0. Every
			// caller in this class passes false.
			foreach (var item in CacheDataStore.追加工種デフォルトList.Where(a => a.種別コード == (is本復旧単独Data ? 1 : 0))) {
				var w単価情報 = 単価Util.単価情報の取得(item.CIVILコード);

				var wCivilコード = item.CIVILコード;
				var w単価Code = w単価情報.単価コード;

				var w工事情報 = DataStore.工事情報_保存データ呼出();
				// When 主たる施工区分_昼間工事 is false, each code is swapped for its "夜" variant. 工事情報 is
				// re-read for every item.
				if (!w工事情報.主たる施工区分_昼間工事) {
					//夜間に切り替える
					var w本復旧単独Data = 単価Util.is本復旧単独の単価(item.CIVILコード);
					var w変更後 = 単価Util.計算実行用_区分の変更(item.CIVILコード, w本復旧単独Data ? "舗" : "", "夜");
					// "?" means no variant was found, so the original CIVILコード and 単価コード are kept.
					if (w変更後.Item3.単価コード != "?") {
						wCivilコード = w変更後.Item3.CIVILコード;
						w単価Code = w変更後.Item3.単価コード;
					}

				}

				var wItem = new 舗装集計_追加工種DataModel {
					CIVILコード = wCivilコード,
					単価コード = w単価Code,
				};
				w追加工種明細_R07DataList.Add(wItem);
			}

			return w追加工種明細_R07DataList;
		}

		/// <summary>
		/// Returns the cached name for 公ます_新設桝CODE. It returns an empty string when 路面状況CODE is not
		/// 0, when 新設桝CODE is -1, or when the name is not cached.
		/// </summary>
		public string 桝控除作成(公ます詳細ViewModel data, 公ます断面ViewModel item) {
			//L形部の算定
			if (item.路面状況CODE != 0) {
				return string.Empty;
			}
			//新設桝がされていない場合
			if (data.新設桝CODE == -1) {
				return string.Empty;
			}
			var w新設桝 = CacheDataStore.桝List.Where(a => a.ComboBoxCode == data.公ます_新設桝CODE).FirstOrDefault();
			if (w新設桝 == null) {
				return string.Empty;
			}
			var w新設桝桝名 = w新設桝.名称;

			return w新設桝桝名;
		}

		/// <summary>
		/// Returns the first L形面積 計算値 found across all 公ます断面計算vmList entries; item is used only for
		/// the 路面状況CODE check. The result is null when no entry has that key.
		/// </summary>
		public string L形部面積作成(公ます詳細ViewModel data, 公ます断面ViewModel item) {
			//L形部の算定
			if (item.路面状況CODE != 0) {
				return string.Empty;
			}
			//新設桝がされていない場合
			if (data.新設桝CODE == -1) {
				return string.Empty;
			}

			return data.計算実行vm.公ます断面計算vmList.SelectMany(a => {
				return a.計算諸元List.Where(b => b.Key == 公ます属性.計算Key.計算諸元_L形面積);
			}).Select(a => a.計算諸元用_計算値).FirstOrDefault();
		}

		/// <summary>
		/// Unlike the add methods, this processes rows whatever their fifth column says. Rows with
		/// no linked entry among inputs of 種別 舗装集計 are left as they are.
		/// </summary>
		public void 全て上書き(入力ListViewModel data, ListView.ListViewItemCollection items) {
			foreach (ListViewItem item in items) {
				string 断面Id;
				公ます断面ViewModel w桝断面 = null;
				取付管断面ViewModel w取断面 = null;
				if (item.SubItems[0].Text.StartsWith("桝")) {
					w桝断面 = (公ます断面ViewModel)item.Tag;
					断面Id = w桝断面.桝断面ID;
				} else {
					w取断面 = (取付管断面ViewModel)item.Tag;
					断面Id = w取断面.取付管断面ID;
				}
				// The link was written by 断面舗装集計_紐付追加 when the section was first added to an
				// aggregation.
				var w舗装集計Id = DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面Id);
				var w舗装集計List = DataStore.入力情報_保存データ呼出().Where(a => a.Value.種別 == 公ます属性.入力画面種別.舗装集計).Select(a => a.Value.舗装集計入力).SelectMany(a => a.舗装集計入力DataModelList).ToList();
				var w選択舗装集計 = w舗装集計List.Where(a => a.舗装集計入力ID == w舗装集計Id).FirstOrDefault();
				if (w選択舗装集計 != null) {
					if (item.SubItems[0].Text.StartsWith("桝")) {
						var w桝_仮復旧面積s = CreateInit_桝_仮復旧面積DataList(new List<公ます断面ViewModel> { w桝断面 }, data, data.タイトル);
						foreach (var value in w桝_仮復旧面積s) {
							仮復旧面積の上書き(w選択舗装集計.舗装集計_仮復旧面積DataModelList, value);
						}
					} else {
						var w取_仮復旧面積s = CreateInit_取付管_仮復旧面積DataList(new List<取付管断面ViewModel> { w取断面 }, data.公ます_詳細.取付管_掘削幅, data.タイトル);
						var w取_街きょ = CreateInit_取付管_街きょ面積DataList(new List<取付管断面ViewModel> { w取断面 }, data.タイトル);

						foreach (var value in w取_仮復旧面積s) {
							仮復旧面積の上書き(w選択舗装集計.舗装集計_仮復旧面積DataModelList, value);
						}
						foreach (var value in w取_街きょ) {
							// 街きょ rows are matched on the whole 施工箇所 text, and rows with no match
							// are not added.
							var index = w選択舗装集計.舗装集計_街きょ面積DataModelList.FindIndex(a => a.施工箇所 == value.施工箇所);
							if (index >= 0) {
								w選択舗装集計.舗装集計_街きょ面積DataModelList[index] = value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 同じ断面が書いた行（施工箇所が「タイトル 桝-n:」「タイトル 取-n:」まで同じ行）を上書きする（なければそのまま）
		/// </summary>
		private static void 仮復旧面積の上書き(List<舗装集計_仮復旧面積DataModel> list, 舗装集計_仮復旧面積DataModel value) {
			// Keeps the text up to and including the last ':'. For example, "A 桝-1:桝" gives "A
			// 桝-1:", which still matches after the label changes but does not match "A 桝-10:". If
			// there were no ':', the prefix would be empty and the first row would match.
			var w断面 = value.施工箇所.Substring(0, value.施工箇所.LastIndexOf(':') + 1);
			// Only the first matching row is replaced, and nothing is added when no row matches.
			var index = list.FindIndex(a => a.施工箇所?.StartsWith(w断面) == true);
			if (index >= 0) {
				list[index] = value;
			}
		}
	}
}
