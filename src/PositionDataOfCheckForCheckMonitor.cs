/*
 * Holds one 70 by 12 rectangle at the origin for the check cell. It stays all zero until
 * CheckPositionDataMake is called.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RalleRia
{
    class PositionDataOfCheckForCheckMonitor
    {
        #region Field
        Rectangle Checkrectangle;

        /// <summary>
        /// 高さ
        /// </summary>
        int IO_Hight = 12;

        /// <summary>
        /// 幅
        /// </summary>
        int nWidth = 70;
        #endregion Field

        #region Properties
        
        /// <summary>
        /// チェックの場所のデータゲット
        /// </summary>
        public Rectangle CheckrectangleGet
        {
            get { return Checkrectangle; }
        }
        #endregion Properties

        /// <summary>
        /// チェックの場所のデータ作成
        /// </summary>
        public void CheckPositionDataMake()
        {
            // Same width and height as the cells of the IN, OUT and FLAG layout classes.
            Checkrectangle = new Rectangle(0, 0, nWidth, IO_Hight);
        }
    }
}
