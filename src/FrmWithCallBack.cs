/*
 * Declares a form base that derives from UIForm and adds no members.
 */
namespace Obsalin
{
    public class FrmWithCallBack : Sunny.UI.UIForm
    {
    }
}
