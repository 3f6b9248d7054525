/*
 * Text-box column settings; it adds nothing to the base column properties.
 */
namespace 精算システム_公ます.Util.UI
{
    public class DgvTextBoxColumnProperty:DgvColumnProperty
    {
    }
}
