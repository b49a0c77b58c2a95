/*
 * Draws one rounded rectangle with a gray outline and a colour fill. Callers set GraphicsEdit,
 * CircleEdit and colorEdit and then call DrawRoundFillRectangle. The settings are kept between
 * calls, so BitForMonitor sets the Graphics once and changes only the rectangle and the colour for
 * each cell.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalleRia
{
    //色付セルを描く為の変数達
    internal class ColorDraw
    {
        //形を描くObject
        private Graphics Graphics;
        //表示する場所
        private Rectangle Circle;
        //表示する色
        private Color color;
        /// <summary>
        /// Corner radius in pixels, fixed for every cell.
        /// </summary>
        private float r = 3;


        public Graphics GraphicsEdit
        {
            set { Graphics = value; }
        }

        public Rectangle CircleEdit
        {
            set { Circle = value; }
        }

        public Color colorEdit
        {
            set { color = value; }
        }

        //四角を描く
        public void DrawRoundFillRectangle()
        {
            float x = Circle.X;
            float y = Circle.Y;
            float width = Circle.Width;
            float height = Circle.Height;

            //角のﾍﾞｼﾞｪ制御点の距離
            float f = (float)(0.55228474666666680 * r);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();                                         //図形描画開始
            // Each Bezier draws one corner; GraphicsPath joins consecutive segments of a figure
            // with straight lines, which form the top, right and bottom edges, and CloseFigure
            // adds the left edge.
            path.AddBezier(x, y + r, x, y + r - f, x + r - f, y, x + r, y);                                  //左上の角を作る
            path.AddBezier(x + width - r, y, x + width - r + f, y, x + width, y + r - f, x + width, y + r);   //右上の角を作る
            path.AddBezier(x + width, y + height - r, x + width, y + height - r + f, x + width - r + f, y + height, x + width - r, y + height);//右下の角を作る
            path.AddBezier(x + r, y + height, x + r - f, y + height, x, y + height - r + f, x, y + height - r);//左下の角を作る
            path.CloseFigure();//図形描画終了
            //枠線をGrayで描く
            Graphics.DrawPath(new System.Drawing.Pen(Color.Gray), path);

            //塗りつぶし用の少し小さいやつ
            x = x + 1;
            y = y + 1;
            width = width - 2;
            height = height - 2;

            //角のﾍﾞｼﾞｪ制御点の距離
            f = (float)(0.55228474666666680 * r);
            path = new GraphicsPath();
            path.StartFigure();                                         //図形描画開始
            path.AddBezier(x, y + r, x, y + r - f, x + r - f, y, x + r, y);                                  //左上の角を作る
            path.AddBezier(x + width - r, y, x + width - r + f, y, x + width, y + r - f, x + width, y + r);   //右上の角を作る
            path.AddBezier(x + width, y + height - r, x + width, y + height - r + f, x + width - r + f, y + height, x + width - r, y + height);//右下の角を作る
            path.AddBezier(x + r, y + height, x + r - f, y + height, x, y + height - r + f, x, y + height - r);//左下の角を作る
            path.CloseFigure();//図形描画終了
            Graphics.FillPath(new SolidBrush(color), path);
        }//End of public void DrawRoundFillRectangle()
    }//End of ColorDraw class
}
