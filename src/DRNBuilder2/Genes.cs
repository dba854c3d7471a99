namespace DRNBuilder2
{
    /// <summary>
    /// Expression values of one gene, one a time point, kept as the text they were read from.
    /// </summary>
    public class Genes
    {
        private int timePointsField;

        private string[] geneValuesField;

        public int TimePoints
        {
            get
            {
                return this.timePointsField;
            }
            set
            {
                this.timePointsField = value;
            }
        }

        public string[] GeneValues
        {
            get
            {
                return this.geneValuesField;
            }
            set
            {
                this.geneValuesField = value;
            }
        }
    }
}
