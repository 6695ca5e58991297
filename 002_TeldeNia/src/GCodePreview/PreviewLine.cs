namespace GCodePreview.PreviewLines
{
    /// <summary>
    /// Fim de um movimento do G-code: posição em mm (posY com o sinal trocado), potência e a cor da camada
    /// ("red" corte, "purple" contorno, "blue" preenchimento, "grey" laser desligado).
    /// </summary>
    public class PreviewLine
    {
        public float posX;
        public float posY;
        public float intensity;
        public string color;
    }
}
