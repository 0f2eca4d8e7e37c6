namespace Zalviria.RDP.License
{
    public static class Enumerations
    {
        /// <summary>
        /// Editions a licence can name. None is the edition of an install without a valid licence;
        /// TRIAL and GENUINE are the plain trial and paid licences the licence service synchronises.
        /// </summary>
        public enum Edition
        {
            None,
            TRIAL,
            GENUINE,
            Professional,
            Enterprise,
            Datacenter,
            ProfessionalTrial,
            EnterpriseTrial,
            DatacenterTrial
        }
    }
}
