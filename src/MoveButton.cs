/*
 * A plain record of one touch button: its id, position, size, link targets, code and picture name,
 * all held in public fields.
 */
namespace SerialTouch1
{
    /// <summary>
    /// 画面上的一个触摸按钮。toscene、animation 是图片编号，空串表示没有链接。
    /// </summary>
    public class MoveButton
    {
        public string id;

        public int x;

        public int y;

        public int width;

        public int height;

        public string toscene;

        public string animation;

        public string code;

        public string pictureName;
    }
}
