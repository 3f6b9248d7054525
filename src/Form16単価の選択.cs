/*
 * Shows the unit-price tree so the user can pick one entry, and returns the choice through the
 * public field _選択単価dto, which the caller reads after the dialog closes. Load fills the tree with
 * clones of cached nodes, chosen by display type, and preselects a node matching the constructor's
 * code and 区分 values. OK turns the selected leaf's Name into a 単価選択DTO. In 材料のみ mode the DTO then
 * passes through a Form22数量入力 dialog, whose result replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.単価の選択;
using 精算システム_公ます.Service;
using 精算システム_公ます.Service.単価の選択;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます
{
    public partial class Form16単価の選択 : Form
    {
        /// <summary>
        /// Assigned only by the OK handler; cancelling leaves its previous value.
        /// </summary>
        public 単価選択DTO _選択単価dto;
        public enum 表示タイプ
        {
            ALL,
            材料のみ
        }

        /// <summary>
        /// Depth-first logging: each node is logged before the handler recurses into its children.
        /// </summary>
        private void PrintAllNodeNames(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                LogService.PrintDebugLog($"Name:{node.Name} Text:{node.Text}");
                PrintAllNodeNames(node.Nodes);
            }
        }

        private 単価の選択Service _単価の選択Service = new();
        private 表示タイプ _type;
        private string _civilコード;
        private string _施工区分;
        private string _単価区分;

        /// <summary>
        /// With the default empty civilコード, Load skips preselection entirely.
        /// </summary>
        public Form16単価の選択(表示タイプ type = 表示タイプ.ALL
            , string civilコード = "", string 施工区分 = "", string 単価区分 = "")
        {
            InitializeComponent();

            FormUtil.AdjustFormSize(this);

            this.Text = FormTitle.単価の選択;
            _type = type;
            _civilコード = civilコード;
            _施工区分 = 施工区分;
            _単価区分 = 単価区分;
        }

        /// <summary>
        /// Preselection tries an exact Name match on the code first, then code_施工区分_単価区分, then the
        /// four fallback keys, but only when both 区分 are empty. Find searches every level, and the
        /// first hit wins. For code A1 with 昼 and 本復旧 the second key is A1_昼_本復旧; if that misses,
        /// nothing is selected.
        /// </summary>
        private void Form16単価の選択_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterParent;

            treeView1.Nodes.Clear();
            treeView1.Nodes.AddRange(GetNodes().ToArray());

            if (!string.IsNullOrWhiteSpace(_civilコード))
            {
                var 完全一致リスト = treeView1.Nodes.Find(_civilコード, true).ToList();

                var nodeKey = $"{_civilコード}_{_施工区分}_{_単価区分}";
                var 区分一致リスト = treeView1.Nodes.Find(nodeKey, true).ToList();

                if (完全一致リスト.Count >= 1)
                {
                    LogService.PrintDebugLog("単価検索:CIVIL_CODE　一致");

                    treeView1.SelectedNode = 完全一致リスト.First();
                }
                else if (区分一致リスト.Count >= 1)
                {
                    LogService.PrintDebugLog("単価検索:CIVIL_CD_施工区分_単価区分　一致");

                    treeView1.SelectedNode = 区分一致リスト.First();
                }
                else if (string.IsNullOrEmpty(_施工区分) && string.IsNullOrEmpty(_単価区分))
                {
                    //施工区分_単価区分の指定がなかった場合、 昼公ます、夜公ます、昼本復旧、夜本復旧の順で単価を検索する
                    var 一致リスト昼公ます = treeView1.Nodes.Find($"{_civilコード}_昼_公ます", true).ToList();


                    var 一致リスト夜公ます = treeView1.Nodes.Find($"{_civilコード}_夜_公ます", true).ToList();


                    var 一致リスト昼本復旧 = treeView1.Nodes.Find($"{_civilコード}_昼_本復旧", true).ToList();


                    var 一致リスト夜本復旧 = treeView1.Nodes.Find($"{_civilコード}_夜_本復旧", true).ToList();


                    if (一致リスト昼公ます.Any())
                    {
                        treeView1.SelectedNode = 一致リスト昼公ます.First();
                    }
                    else if (一致リスト夜公ます.Any())
                    {
                        treeView1.SelectedNode = 一致リスト夜公ます.First();
                    }
                    else if (一致リスト昼本復旧.Any())
                    {
                        treeView1.SelectedNode = 一致リスト昼本復旧.First();
                    }
                    else if (一致リスト夜本復旧.Any())
                    {
                        treeView1.SelectedNode = 一致リスト夜本復旧.First();
                    }
                }
            }
        }

        /// <summary>
        /// Cloning copies each subtree, so the cached nodes are never moved into this control; a
        /// node already in another tree cannot be added.
        /// </summary>
        public List<TreeNode> GetNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            foreach (TreeNode node in _type == 表示タイプ.ALL ? CacheDataStore.単価AllNodes : CacheDataStore.材料単価Nodes)
            {
                nodeList.Add((TreeNode)node.Clone());
            }

            return nodeList;
        }

        private void bt選択OK_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            //選択されたノードに子ノードがある（グループ）場合は処理しない
            if (treeView1.SelectedNode.Nodes.Count > 0) return;


            // Untagged nodes are ignored silently, while a tagged node whose Name lacks CIVIL
            // throws.
            if (treeView1.SelectedNode.Tag != null)
            { // 選択されたノードのTagが設定されていることを確認
                if (treeView1.SelectedNode.Name.Contains("CIVIL"))
                {
                    var dto = new 単価選択DTO();

                    if (treeView1.SelectedNode.Name.Contains("_"))
                    {
                        // A composite Name splits into code, 施工区分 and 単価区分. 公ます maps to an empty
                        // 単価区分 and anything else to 舗, so A1_夜_本復旧 gives 夜 and 舗.
                        var nodeKey = treeView1.SelectedNode.Name.Split('_');

                        // First throws when no cached entry has this code, so every selectable
                        // name must exist in 単価List.
                        dto.単価edm = CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(nodeKey[0])).First();
                        dto.施工区分 = nodeKey[1];
                        dto.単価区分 = nodeKey[2] == "公ます" ? "" : "舗";
                    }
                    else
                    {
                        // A Name without underscores is the code itself; the DTO keeps its default
                        // 区分 values.
                        dto.単価edm = CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(treeView1.SelectedNode.Name)).First();
                    }
                    _選択単価dto = dto;

                    if (_type.Equals(表示タイプ.材料のみ))
                    {
                        var fm材料 = new Form22数量入力(_選択単価dto);
                        fm材料.ShowDialog();

                        _選択単価dto = fm材料.数量入力選択単価dto;
                    }
                    Close();
                }
                else
                {
                    throw new Exception("単価の選択でエラーが発生しました。");
                }
            }
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
