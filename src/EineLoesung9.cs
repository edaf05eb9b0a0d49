namespace Pentomino2D
{
    /// <summary>
    /// Eine Lösung mit 9 Steinen; die Id eines Steins ist sein Rang unter den 9 gewählten Steinen.
    /// </summary>
    public class EineLoesung9
    {
        public Stein Stein1, Stein2, Stein3, Stein4, Stein5, Stein6, Stein7, Stein8, Stein9;

        public EineLoesung9(Stein stein1, Stein stein2, Stein stein3, Stein stein4, Stein stein5, Stein stein6, Stein stein7, Stein stein8, Stein stein9)
        {
            Stein1 = stein1;
            Stein2 = stein2;
            Stein3 = stein3;
            Stein4 = stein4;
            Stein5 = stein5;
            Stein6 = stein6;
            Stein7 = stein7;
            Stein8 = stein8;
            Stein9 = stein9;
        }
    }
}
