namespace ELVOZO
{
  /// <summary>
  /// The ReturnFormat argument of IMDDataset.ReadCells and IMDDataset_1_1.ReadCells_2; no value is named
  /// by the callers.
  /// </summary>
  public enum MDDatasetCellValueFormat
  {
  }
}
