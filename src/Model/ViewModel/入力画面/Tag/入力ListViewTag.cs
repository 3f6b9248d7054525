using System;
using static 精算システム_公ます.Const.公ます属性;

namespace 精算システム_公ます.Model.ViewModel.入力画面.Tag
{
  /// <summary>
  /// listViewItem.Tag用
  /// </summary>
  public class 入力ListViewTag
  {
    /// <summary>
    ///KEY
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// 種別
    /// </summary>
    public 入力画面種別 Type { get; set; }

    /// <summary>
    /// レベル
    /// </summary>
    public LevelEnum Level { get; set; }
    /// <summary>
    /// 項目内の列番号
    /// </summary>
    public int LevelRowNum { get; set; }
    /// <summary>
    /// 表示項目内で設定されている項目名
    /// </summary>
    public string Title { get; set; }
    /// <summary>
    /// 公ます項目 / 小項目に対して、「桝」「取付管」の区別をつけるため用
    /// </summary>
    public 公ます中項目Enum 公ます中項目 { get; set; }

    /// <summary>
    /// levelRowNum defaults to 0 and the 中項目 kind defaults to 桝 when not given.
    /// </summary>
    public 入力ListViewTag(string key, 入力画面種別 type, LevelEnum level, string title, int levelRowNum = 0, 公ます中項目Enum enum公ます中項目 = 公ます中項目Enum.桝)
    {
      Key = key;
      Type = type;
      Level = level;
      Title = title;
      LevelRowNum = levelRowNum;
      this.公ます中項目 = enum公ます中項目;
    }

    /// <summary>
    /// Only Key is set. Level stays 大項目 (0), 公ます中項目 stays 桝, and Title stays null.
    /// </summary>
    public 入力ListViewTag(string key)
    {
      Key = key;
    }

    public enum LevelEnum
    {
      /// <summary>
      /// 大項目
      /// </summary>
      大項目 = 0,
      /// <summary>
      /// 中項目
      /// </summary>
      中項目 = 1,
      /// <summary>
      /// 小項目
      /// </summary>
      小項目 = 2
    }

    public enum 公ます中項目Enum
    {
      桝,
      取付管,
    }
  }
}
