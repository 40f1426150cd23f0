namespace cryptoki
{
  /// <summary>
  /// Famille de carte de professionnel : CPS (professionnel de santé), CPF (en formation), CPE
  /// (employé), CPA (personnel autorisé).
  /// </summary>
  public enum TypeCPX { CPS, CPF, CPE, CPA }
}
