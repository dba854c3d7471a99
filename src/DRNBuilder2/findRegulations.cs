namespace DRNBuilder2
{
    class findregulations
    {
        /// <summary>
        /// Calculate the average expression value of a gene over its time points.
        /// </summary>
        /// <param name="gene">Genes to be clculated.</param>
        /// <returns>Average value.</returns>
        public double cal_average( DRNBuilder2.Genes gene)
        {
            double total = 0;
            for (int i = 0; i < gene.TimePoints; i++)
            {

                // Each value is parsed as float, so text that is not a number throws, and
                // precision is float's before summing in double.
                total = total + float.Parse(gene.GeneValues[i], System.Globalization.CultureInfo.InvariantCulture);
            }

            // With zero time points this is 0/0, giving NaN; e.g. values 1, 2, 6 over 3 points
            // give 3.
            return total / gene.TimePoints;
        }
    }
}
