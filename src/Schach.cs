namespace Pentomino2D
{
    /// <summary>
    /// Einstellungen des Schachbrettmusters: ob es aktiv ist und auf welcher Farbe das erste
    /// Quadrat jedes Steins liegt (paritaet1 und paritaet2 lesen die Flags nach der Stein-Id).
    /// </summary>
    public static class Schach
    {
        public static bool schachbrettmuster;

        public static bool x_paritaet, i_paritaet, t_paritaet, u_paritaet, v_paritaet, w_paritaet,
            z_paritaet, f_paritaet, l_paritaet, n_paritaet, p_paritaet, y_paritaet;
    }
}
