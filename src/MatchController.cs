/*
 * Reads two data sets and repeats the reads until ReadDatasMatch reports them equal, then hands
 * the first set to CompareFormProgramAndReadProgram, whose MatchGet result CompareMatch exposes.
 * Each ReadData reader fills its own CompareDataForController, which the matcher and comparer
 * share.
 */
namespace RalleRia
{
    class MatchController
    {

        private enum KindOfReadData
        {
            First,
            Second,
            Num, 
        }

        private ReadDatasMatch _ReadDataMatch;
        public CompareDataForController ReadDataFirst { get; } = new CompareDataForController();
        private CompareDataForController ReadDataSecond = new CompareDataForController();
        private ReadData[] _ReadData = new ReadData[2];
        private CompareFormProgramAndReadProgram _CompareFormAndRead ;
       
        
        public MatchController(MainWindow frmMain)
        {
            _ReadData[(int)KindOfReadData.First] = new ReadData(frmMain,ReadDataFirst);
            _ReadData[(int)KindOfReadData.Second] = new ReadData(frmMain, ReadDataSecond);

            _ReadDataMatch = new ReadDatasMatch(ReadDataFirst,ReadDataSecond);
             _CompareFormAndRead = new CompareFormProgramAndReadProgram(frmMain, ReadDataFirst);
        }
        public bool CompareMatch
        {
            get { return _CompareFormAndRead.MatchGet; }
        }

        /// <summary>
        /// nPer is split evenly between the readers by integer division, e.g. 100 gives 50 each and
        /// 3 gives 1 each; any failed read returns false at once.
        /// </summary>
        public bool Compair(int nPer)
        {
            int n = 0;
            
            do {
                n++;
               
                for (int i = 0; i <  _ReadData.Length; i++) {
                    if (!_ReadData[i].ReadDataIn(nPer/_ReadData.Length)) {
                        return false;
                    }
                }
               
                // On the tenth round the loop exits before the titles are compared or matched, so
                // Compair returns false.
                if(n >= 10) {
                    break;
                }

                _ReadDataMatch.CompareTitleIn(_ReadData[(int)KindOfReadData.First].ReadDataTitle, _ReadData[(int)KindOfReadData.Second].ReadDataTitle);
            }
            while (!_ReadDataMatch.ReadDataMatch());

            if(n >= 10) {
                return false;
            }
            _CompareFormAndRead.ReadDataMatch();
           
            return true;
        }
    }
}
