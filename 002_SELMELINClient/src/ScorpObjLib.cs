namespace ScorpObjLib
{
    public enum TradingStage
    {
        PreOpening = 80, 
        Closing = 67, 
        Continuous = 84, 
        EndofTrading = 69, 
        BeforeTrading = 32
    }

    public enum TradingStatus
    {
        Traded = 65, 
        SuspensionTemp = 72, 
        TechnicalDelay = 80, 
        NotTraded = 78, 
        Suspension = 83, 
        SuspensionAdditional = 82
    }

    public enum ConnectStatus
    {
        ResolvingAddr = 0, 
        Connecting = 1, 
        Negotiating = 2, 
        Authenticating = 3, 
        LoadingData = 4, 
        Done = 5
    }
}
