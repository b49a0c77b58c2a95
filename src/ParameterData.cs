/*
 * Holds one object for every device parameter: two hard timers, three flash settings, and the
 * INIT, network, timeout and CTname objects. The constructor creates each one once, and the
 * getters return those same objects, so callers edit them in place rather than through copies.
 * NormalDecision calls Normal on the timers, then the flashes, then the INIT, network and timeout
 * objects, and returns false at the first one that fails. It returns true only when every check it
 * calls passes.
 */
namespace RalleRia
{ 
    class ParameterData
    {
        #region Field

        INIT _INIT;
        IPAdress _IPAdress;
        PortNo _PortNo;
        SubnetMask _SubnetMask;
        DefaultGateway _DefaultGateway;
        MacAddress _MacAddress;
        DHCP _DHCP;
        TimeOut _TimeOut;
        TimeOut_ONOFF _TimeOut_ONOFF;

        private CTname _CTname;

        /// <summary>
        /// Num is not a timer; it counts the entries before it (2) and sizes _HardTimers and its
        /// loops. A new kind has to go before Num.
        /// </summary>
        enum KindOfHardTimer
        {
            T1,
            T2,
            Num
        }

        /// <summary>
        /// The array starts with null slots; the constructor fills every one of them.
        /// </summary>
        HardTimer[] _HardTimers = new HardTimer[(int)KindOfHardTimer.Num];

        /// <summary>
        /// Num counts the flash kinds (3) and sizes _Flashes and the loops over it.
        /// </summary>
        enum KindOfFlash
        {
            ONOFF1,
            ONOFF2,
            ONOFF3,
            Num
        }

        Flash[] _Flashes = new Flash[(int)KindOfFlash.Num];

        #endregion Field

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterData()
        {
            //各クラスの初期化
            for (int i = 0; i < (int)KindOfHardTimer.Num; i++)
            {
                // Each slot gets its own HardTimer, so NormalDecision and HardTimersGet never meet
                // a null entry.
                _HardTimers[i] = new HardTimer();
            }

            for (int i = 0; i < (int)KindOfFlash.Num; i++)
            {
                _Flashes[i] = new Flash();
            }

            _INIT = new INIT();
            _IPAdress = new IPAdress();
            _PortNo = new PortNo();
            _SubnetMask = new SubnetMask();
            _DefaultGateway = new DefaultGateway();
            _MacAddress = new MacAddress();
            _DHCP = new DHCP();
            _TimeOut_ONOFF = new TimeOut_ONOFF();
            _TimeOut = new TimeOut();
            // Every object is created here, so none of the getters returns null.
            _CTname = new CTname();
        }
        #endregion Constructor

        /// <summary>
        /// タイマーの値
        /// </summary>
        public HardTimer[] HardTimersGet
        {
            get
            {
                // Returns the array itself, so a caller that replaces an element also changes what
                // NormalDecision checks.
                return _HardTimers;
            }
        }

        /// <summary>
        /// フラッシュの値
        /// </summary>
        public Flash[] FlashesGet
        {
            get
            {
                return _Flashes;
            }
        }

        /// <summary>
        /// INITの値
        /// </summary>
        public INIT INITGet
        {
            get
            {
                return _INIT;
            }
        }

        /// <summary>
        /// IPAdressの値
        /// </summary>
        public IPAdress IPAdressGet
        {
            get
            {
                return _IPAdress;
            }
        }

        /// <summary>
        /// PortNoの値
        /// </summary>
        public PortNo PortNoGet
        {
            get
            {
                return _PortNo;
            }
        }

        /// <summary>
        /// DHCPの値
        /// </summary>
        public DHCP DHCPGet
        {
            get
            {
                return _DHCP;
            }
        }

        /// <summary>
        /// SubnetMaskの値
        /// </summary>
        public SubnetMask SubnetMaskGet
        {
            get
            {
                return _SubnetMask;
            }
        }

        /// <summary>
        /// DefaultGatewayの値
        /// </summary>
        public DefaultGateway DefaultGatewayGet
        {
            get
            {
                return _DefaultGateway;
            }
        }

        /// <summary>
        /// MacAddressの値
        /// </summary>
        public MacAddress MacAddressGet
        {
            get
            {
                return _MacAddress;
            }
        }

        /// <summary>
        /// TimeOut_ONOFFの値
        /// </summary>
        public TimeOut_ONOFF TimeOut_ONOFFGet
        {
            get
            {
                return _TimeOut_ONOFF;
            }
        }

        /// <summary>
        /// TimeOutの値
        /// </summary>
        public TimeOut TimeOutGet
        {
            get
            {
                return _TimeOut;
            }
        }

        /// <summary>
        /// CTnameの値
        /// </summary>
        public CTname CTnameGet
        {
            get
            {
                return _CTname;
            }
        }

        /// <summary>
        /// 正常判定
        /// </summary>
        public bool NormalDecision()
        {
            // Stops at the first invalid timer, so later objects are not checked once one fails.
            for (int i = 0; i < (int)KindOfHardTimer.Num; i++)
            {
                if (!_HardTimers[i].Normal())
                {
                    return false;
                }
            }

            for (int i = 0; i < (int)KindOfFlash.Num; i++)
            {
                if (!_Flashes[i].Normal())
                {
                    return false;
                }
            }

            // The checks run in a fixed order and return false at the first failure; changing the
            // order changes only which check stops the run.
            if (!_INIT.Normal())
            {
                return false;
            }

            if (!_IPAdress.Normal())
            {
                return false;
            }

            if (!_SubnetMask.Normal())
            {
                return false;
            }

            if (!_DefaultGateway.Normal())
            {
                return false;
            }

            if (!_PortNo.Normal())
            {
                return false;
            }

            if (!_MacAddress.Normal())
            {
                return false;
            }

            if (!_DHCP.Normal())
            {
                return false;
            }

            if (!_TimeOut.Normal())
            {
                return false;
            }

            if(!_TimeOut_ONOFF.Normal())
            {
                return false;
            }

            return true;
        }
    }
}
