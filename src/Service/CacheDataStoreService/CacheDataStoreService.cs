/*
 * Turns the 単価区分 master rows into a WinForms tree for choosing a 単価. CreateViewModel wraps the
 * whole list, and Create材料ViewModel keeps only rows whose 分類 is "2" or "3". CreateTreeNodes walks
 * the wrapped list in order: rows with a 区分 open a new top-level node, and every later row
 * attaches under the most recent one, so list order decides the hierarchy. The private overload
 * adds each row's 形状 単位 node and its code leaves, choosing the layout from which of the four code
 * columns are filled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.単価の選択;
using 精算システム_公ます.Model.ViewModel.単価の選択.Tag;
using 精算システム_公ます.Util;

namespace 精算システム_公ます.Service.CacheDataStoreService {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class CacheDataStoreService {

		public static 単価の選択ViewModel CreateViewModel( List<単価区分EntityDataModel> dataList ) {
			var vm = new 単価の選択ViewModel {
				単価区分List = dataList,
			};
			return vm;
		}

		public static 単価の選択ViewModel Create材料ViewModel( List<単価区分EntityDataModel> dataList ) {
			var vm = new 単価の選択ViewModel {
				単価区分List = dataList.Where( a => a.分類.Equals( "2" ) || a.分類.Equals( "3" ) ).ToList(),
			};
			return vm;
		}

		public static List<TreeNode> CreateTreeNodes( 単価の選択ViewModel vm ) {
			var parentNodes = new List<TreeNode>();
			LogService.PrintDebugLog( "単価一覧作成：開始" );
			foreach( var item in vm.単価区分List ) {
				LogService.PrintDebugLog( item.名称 + item.形状 + item.単位 + "" );
				// A filled 区分 marks a heading row whose Tag is a 単価選択Tag, while every node below
				// carries the 単価区分EntityDataModel itself as Tag, so code that reads Tag must
				// handle both types.
				if( !string.IsNullOrEmpty( item.区分 ) ) {
					LogService.PrintDebugLog( "Lv1" + "" );
					var parentNode = new TreeNode( item.名称 ) { Tag = new 単価選択Tag( item, "", "", 99 ), Name = item.名称 };
					parentNodes.Add( parentNode );
				}
				else if( item.分類 == "2" ) {
					// Rows with 分類 "2" attach their 形状 単位 nodes directly under the latest heading,
					// with no 名称 level between.
					CreateTreeNodes( item, parentNodes );
				}
				else {
					// The first row must carry a 区分, because with no heading yet parentNodes[Count
					// - 1] throws ArgumentOutOfRangeException. Other rows need a 名称 child under
					// the latest heading. Whichever branch runs, that child exists before the
					// overload looks it up by key, and a 名称 already present is reused rather than
					// added twice.
					if( parentNodes[parentNodes.Count - 1].Nodes.ContainsKey( item.名称 ) ) {
						LogService.PrintDebugLog( "Lv2" + "" );
						CreateTreeNodes( item, parentNodes );
					}
					else if( vm.単価区分List.Where( a => a.名称.Equals( item.名称 ) ).Count() == 1 ) {
						LogService.PrintDebugLog( "Lv3" + "" );
						if( string.IsNullOrEmpty( item.形状 ) ) {
							parentNodes[parentNodes.Count - 1].Nodes.Add( new TreeNode( item.名称 ) { Tag = item, Name = item.名称 } );
							CreateTreeNodes( item, parentNodes );
						}
						else {
							LogService.PrintDebugLog( "Lv4" + "" );
							parentNodes[parentNodes.Count - 1].Nodes.Add( new TreeNode( item.名称 ) { Tag = item, Name = item.名称 } );
							CreateTreeNodes( item, parentNodes );
						}
					}
					else {
						LogService.PrintDebugLog( "Lv5" + "" );
						parentNodes[parentNodes.Count - 1].Nodes.Add( new TreeNode( item.名称 ) { Tag = item, Name = item.名称 } );
						CreateTreeNodes( item, parentNodes );
					}
				}
			}
			LogService.PrintDebugLog( "単価一覧作成：終了" );
			return parentNodes;
		}

		private static void CreateTreeNodes( 単価区分EntityDataModel item, List<TreeNode> nodes ) {
			TreeNode node;
			// The string indexer returns null when no child has that key. For 分類 "2" the result is
			// replaced by the heading itself, and for other rows the caller has already added the
			// child.
			node = nodes[nodes.Count - 1].Nodes[item.名称];
			if( item.分類 == "2" ) {
				node = nodes[nodes.Count - 1];
			}
			// 分類 "3" rows get one leaf named by 公ます昼, whatever the other three code columns hold.
			if( item.分類.Equals( "3" ) ) {
				node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = item.公ます昼 } );
				return;
			}
			// If all four codes are filled and equal, one 形状 単位 leaf named by that code is enough.
			// If they differ, a 形状 単位 branch gets one leaf per code that starts with "CIVIL".
			if( !string.IsNullOrWhiteSpace( item.公ます昼 ) && !string.IsNullOrWhiteSpace( item.公ます深夜間 ) &&
				!string.IsNullOrWhiteSpace( item.本復旧のみ昼 ) && !string.IsNullOrWhiteSpace( item.本復旧のみ深夜間 ) ) {
				if( item.公ます昼 == item.公ます深夜間 && item.公ます昼 == item.本復旧のみ昼 && item.公ます昼 == item.本復旧のみ深夜間 ) {
					LogService.PrintDebugLog( "Node-C1" + "" );
					node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = item.公ます昼 } );
					return;
				}
				else {
					LogService.PrintDebugLog( "Node-C2" + "" );
					// The branch is named by Create形状単位Key so that node.Nodes[key] can find it
					// again. If two rows share 形状 and 単位 under one node, the indexer returns the
					// first match, and the second row's leaves land under it.
					node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = Create形状単位Key( item ) } );
					LogService.PrintDebugLog( "Node-D" + "" );
					if( item.公ます昼.StartsWith( "CIVIL" ) ) {
						// Leaf names come from CreateKeyName: code c with 昼 and 公ます gives
						// "c_昼_公ます", so each code, shift and 単価区分 combination gets a distinct
						// name.
						node.Nodes[Create形状単位Key( item )].Nodes.Add(
							new TreeNode( "公ます 昼 " + 単価Util.単価コードの取得( item.公ます昼 ) ) {
								Tag = item,
								Name = CreateKeyName( item.公ます昼, "昼", "公ます" ),
								Text = "公ます 昼 " + 単価Util.単価コードの取得( item.公ます昼 ),
							} );
					}
					if( item.公ます深夜間.StartsWith( "CIVIL" ) ) {
						node.Nodes[Create形状単位Key( item )].Nodes.Add(
							new TreeNode( "公ます 夜 " + 単価Util.単価コードの取得( item.公ます深夜間 ) ) {
								Tag = item,
								Name = CreateKeyName( item.公ます深夜間, "夜", "公ます" ),
								Text = "公ます 夜 " + 単価Util.単価コードの取得( item.公ます深夜間 ),
							} );
					}
					if( item.本復旧のみ昼.StartsWith( "CIVIL" ) ) {
						node.Nodes[Create形状単位Key( item )].Nodes.Add(
							new TreeNode( "本復旧 昼 " + 単価Util.単価コードの取得( item.本復旧のみ昼 ) ) {
								Tag = item,
								Name = CreateKeyName( item.本復旧のみ昼, "昼", "本復旧" ),
								Text = "本復旧 昼 " + 単価Util.単価コードの取得( item.本復旧のみ昼 ),
							} );
					}
					if( item.本復旧のみ深夜間.StartsWith( "CIVIL" ) ) {
						// The constructor text is overwritten by the Text initializer, so the
						// shown label is the "本復旧 夜 " prefix plus the 単価Util result.
						node.Nodes[Create形状単位Key( item )].Nodes.Add(
							new TreeNode( item.本復旧のみ深夜間 ) {
								Tag = item,
								Name = CreateKeyName( item.本復旧のみ深夜間, "夜", "本復旧" ),
								Text = "本復旧 夜 " + 単価Util.単価コードの取得( item.本復旧のみ深夜間 ),
							} );
					}
				}
			}
			else if( !string.IsNullOrWhiteSpace( item.公ます昼 ) && !string.IsNullOrWhiteSpace( item.公ます深夜間 ) &&
				string.IsNullOrWhiteSpace( item.本復旧のみ昼 ) && string.IsNullOrWhiteSpace( item.本復旧のみ深夜間 ) ) {
				// When only the two 公ます codes are filled, both leaves are added without the
				// "CIVIL" check. The next two branches do the same for the 本復旧 pair and for the
				// two 昼 codes.
				LogService.PrintDebugLog( "Node-C3" + "" );
				node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = Create形状単位Key( item ), Text = Create形状単位Key( item ) } );
				LogService.PrintDebugLog( "Node-D2" + "" );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.公ます昼 ) {
					Tag = item,
					Name = CreateKeyName( item.公ます昼, "昼", "公ます" ),
					Text = "公ます 昼 " + 単価Util.単価コードの取得( item.公ます昼 ),
				} );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.公ます深夜間 ) {
					Tag = item,
					Name = CreateKeyName( item.公ます深夜間, "夜", "公ます" ),
					Text = "公ます 夜 " + 単価Util.単価コードの取得( item.公ます深夜間 ),
				} );
			}
			else if( string.IsNullOrWhiteSpace( item.公ます昼 ) && string.IsNullOrWhiteSpace( item.公ます深夜間 ) &&
				!string.IsNullOrWhiteSpace( item.本復旧のみ昼 ) && !string.IsNullOrWhiteSpace( item.本復旧のみ深夜間 ) ) {
				LogService.PrintDebugLog( "Node-C4" + "" );
				node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = Create形状単位Key( item ), Text = Create形状単位Key( item ) } );
				LogService.PrintDebugLog( "Node-D3" + "" );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.本復旧のみ昼 ) {
					Tag = item,
					Name = CreateKeyName( item.本復旧のみ昼, "昼", "本復旧" ),
					Text = "本復旧 昼 " + 単価Util.単価コードの取得( item.本復旧のみ昼 ),
				} );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.本復旧のみ深夜間 ) {
					Tag = item,
					Name = CreateKeyName( item.本復旧のみ深夜間, "夜", "本復旧" ),
					Text = "本復旧 夜 " + 単価Util.単価コードの取得( item.本復旧のみ深夜間 ),
				} );
			}
			else if( !string.IsNullOrWhiteSpace( item.公ます昼 ) && string.IsNullOrWhiteSpace( item.公ます深夜間 ) &&
				!string.IsNullOrWhiteSpace( item.本復旧のみ昼 ) && string.IsNullOrWhiteSpace( item.本復旧のみ深夜間 ) ) {
				// Any mix of filled and blank columns not matched above adds nothing for the row.
				node.Nodes.Add( new TreeNode( Create形状単位Key( item ) ) { Tag = item, Name = Create形状単位Key( item ), Text = Create形状単位Key( item ) } );
				LogService.PrintDebugLog( "Node-D3" + "" );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.公ます昼 ) {
					Tag = item,
					Name = CreateKeyName( item.公ます昼, "昼", "公ます" ),
					Text = "公ます 昼 " + 単価Util.単価コードの取得( item.公ます昼 ),
				} );
				node.Nodes[Create形状単位Key( item )].Nodes.Add( new TreeNode( item.本復旧のみ昼 ) {
					Tag = item,
					Name = CreateKeyName( item.本復旧のみ昼, "昼", "本復旧" ),
					Text = "本復旧 昼 " + 単価Util.単価コードの取得( item.本復旧のみ昼 ),
				} );
			}
		}

		/// <summary>
		/// Joins 形状 and 単位 with one space, so "A" and "m" give "A m". A null part concatenates as
		/// empty, giving " m".
		/// </summary>
		private static string Create形状単位Key( 単価区分EntityDataModel item ) {
			return item.形状 + " " + item.単位;
		}

		private static string CreateKeyName( string civilコード, string 施工タイプ, string 単価区分 ) {
			return civilコード + "_" + 施工タイプ + "_" + 単価区分;
		}
	}
}
