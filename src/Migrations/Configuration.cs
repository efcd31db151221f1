/*
 * Configures Entity Framework Code First migrations for SyvaTraDbContext and fills the database
 * with fixed sample rows after migrating. The constructor turns on automatic migrations and sets
 * the key under which this context's migration history is stored. Seed then upserts two address
 * records, two studbooks and two stallions, each matched on its Id. Because every upsert keys on
 * Id, running the seed again updates the same rows instead of adding copies, and the migrator
 * saves the pending changes after Seed returns.
 */
namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using SyvaTra.Models;

    internal sealed class Configuration : DbMigrationsConfiguration<SyvaTraDbContext>
    {
        public Configuration()
        {
            // With automatic migrations on, Update-Database applies model changes that no coded
            // migration covers, without generating a migration class; automatic changes that would
            // lose data still need AutomaticMigrationDataLossAllowed, which stays at its default
            // of false here.
            AutomaticMigrationsEnabled = true;
            // ContextKey is stored with each row of the migration history table, so this context's
            // migrations are told apart from those of other contexts in the same database;
            // changing the string makes earlier history rows stop counting for this context.
            ContextKey = "SyvaTra.Models.SyvaTraDbContext";
        }

        /// <summary>
        /// Seed runs after every update to the latest migration, so it must be safe to repeat;
        /// AddOrUpdate gives that by looking up each row through the key selector and then either
        /// updating or inserting it. On each run every property listed here overwrites the stored
        /// value, and properties left out are written with their default, so null for strings.
        /// </summary>
        protected override void Seed(SyvaTraDbContext context)
        {
            // The two address records fill different fields: the first has street and mobile data
            // but no coordinates, the second has fax and coordinates but no street, so those gaps
            // are stored as null.
            context.Addresses.AddOrUpdate(a => a.Id, new Address[] {
                new Address() {
                    // Ids are set explicitly because the key selector matches on Id, so a row with
                    // the same Id is updated rather than duplicated; the stallions below reuse
                    // these numbers.
                    Id = 1,
                    Name = "Petra Voorbeeld",
                    Logo = "/images/eigenaren/voorbeeld-eigenaar.jpg",
                    Street = "Voorbeeldweg 1",
                    Postalcode = "1234 AB",
                    City = "Voorbeeldstad",
                    Phonenumber = "0123-456789",
                    Mobilenumber = "06-12345678",
                    Email = "info@voorbeeldeigenaar.example",
                    Website = "www.voorbeeldeigenaar.example"
                },
                new Address() {
                    Id = 2,
                    Name = "Voorbeeldstal",
                    City = "Herveld (GLD)",
                    Phonenumber = "0123-456780",
                    Faxnumber = "0123-456781",
                    Email = "info@voorbeeldstal.example",
                    Website = "www.voorbeeldstal.example",
                    Latitude = "51.90025",
                    Longitude = "5.7451"
                }
            });

            // The first studbook's Description is one HTML fragment joined with '+', where each
            // piece carries its own spacing and tags, so edits must keep the markup balanced. The
            // second studbook sets no Description, Logo, Postalcode or Faxnumber, and these stay
            // null.
            context.Studbooks.AddOrUpdate(b => b.Id, new Studbook[] {
                new Studbook {
                    Id = 1,
                    Name = "Nederlands Mini Paarden Registratie Stamboek",
                    PageKey = "nmprs",
                    Street = "De Mulderij 8b",
                    Postalcode = "3831 NV",
                    City = "Leusden",
                    Phonenumber = "033-434 04 33",
                    Faxnumber = "033-432 31 33",
                    Website = "www.minipaarden.nl",
                    Logo = "/images/stamboeken/nmprs.png",
                    Description = "Het Nederlands Mini Paarden Registratie Stamboek (<b>N.M.P.R.S</b>.) is in maart 1993 door " +
                    "vijf initiatiefnemers opgestart om een minipaard in Europees verband te fokken, " +
                    "d.m.v. diverse kruisingen.<br> " +
                    " Om dit te kunnen bewerkstelligen is ieder ras tot aan 106 cm toegestaan en worden " +
                    "opgesplitst in \"minimaat\" (tot 86 cm) en \"kleine-maat\" (86 tot 106 cm). Ook de " +
                    "dieren die tot nu toe geen papier van afstamming hebben, kunnen bij het <b>N.M.P.R.S</b>. " +
                    "een start maken en krijgen op keuringen gelijke kansen om te streven naar een primering." +
                    "<p></p>  <br> " +
                    " Hengsten zonder afstamming kunnen niet worden ingezet voor de dekdienst. " +
                    "Om iedere pony of paardje tot zijn recht te laten komen en de persoonlijke voorkeur van " +
                    "de eigenaar te honoreren wordt er in twee klassen gejureerd:" +
                    "<ul> " +
                    "<li>BASIS TYPE = 100% shetland gefokt</li> " +
                    "<li>LUXE TYPE = 12,5 % of meer vreemde bloedvoering</li>" +
                    "</ul>"
                },
                new Studbook {
                    Id = 2,
                    Name = "The American Miniature Horse Association, Inc. ",
                    PageKey = "amha",
                    Street = "5601 S Interstate 35 W",
                    City = "Alvarado, TX - USA",
                    Website = "www.amha.com"
                }
            });

            // Stallions are upserted by Id like the rows above, and both use OwnerId 1 and
            // StationId 2, the same numbers as the two Address Ids set earlier in this method.
            // Each PageKey equals the folder name in that stallion's image paths, so the two must
            // be kept the same by hand. Height is free text that includes its unit, cm for one and
            // inch for the other, so it cannot be compared as a number. Only the second stallion
            // sets PaperLink and PhotoCopyright.
            context.Stallions.AddOrUpdate(s => s.Id,
                new Stallion {
                    Id = 1,
                    OwnerId = 1,
                    StationId = 2,
                    Avatar = "/images/hengsten/nmprs/Brewers-Feature-Challenger/mini.jpg",
                    Name = "Brewers Feature Challenger",
                    PageKey = "Brewers-Feature-Challenger",
                    Height = "86 cm",
                    Color = "Vosbont",
                    YearOfBirth = 1996,
                    Breeder = "J. Voorbeeld, USA",
                    LargeImage = "/images/hengsten/nmprs/Brewers-Feature-Challenger/large.jpg",
                    AdImage = "/images/hengsten/nmprs/Brewers-Feature-Challenger/adImage.jpg",
                    MediumImage1 = "/images/hengsten/nmprs/Brewers-Feature-Challenger/midi-1.jpg",
                    MediumImage2 = "/images/hengsten/nmprs/Brewers-Feature-Challenger/midi-2.jpg",
                    MediumImage3 = "/images/hengsten/nmprs/Brewers-Feature-Challenger/midi-3.jpg",
                    AddedAt = new DateTime(2012, 2, 12),
                    LongDescription = "<b>Brewers Feature Challenger</b> behaalde in 2008 een 1<sup>e</sup> premie bij het NMPRS. " +
                    "In België is hij kampioen geweest.<br> " +
                    " <b>Challengers</b> nakomelingen doen het enorm goed op keuringen vele kampioenschappen staan op hun naam.<br> " +
                    " <b>Challenger</b> is  een hengst met uitstraling en top klasse nakomelingen.<br>  " +
                    "<b> Challenger</b> kan ook de  bijzondere kleur silverapple doorgeven dit gaat het beste op zwarte merries. " +
                    "Ook heeft hij al appaloosa nakomelingen. <br> Er zijn nog 2 dekkingen voor hem beschikbaar."
                },
                new Stallion {
                    Id = 2,
                    OwnerId = 1,
                    StationId = 2,
                    Avatar = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/mini.jpg",
                    Name = "SSF Velvetbucks Phaethon",
                    PageKey = "SSF-Velvetbucks-Phaethon",
                    Height = "34 inch",
                    Color = "Zwartbont",
                    YearOfBirth = 2011,
                    Breeder = "P. Voorbeeld, Nederland",
                    PaperLink = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/stamboom.jpg",
                    LargeImage = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/large.jpg",
                    AdImage = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/adImage.jpg",
                    MediumImage1 = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/midi-1.jpg",
                    MediumImage2 = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/midi-2.jpg",
                    MediumImage3 = "/images/hengsten/nmprs/SSF-Velvetbucks-Phaethon/midi-3.jpg",
                    AddedAt = new DateTime(2013, 12, 28),
                    PhotoCopyright = "Fotograaf Voorbeeld",
                    LongDescription = "<b>SSF Velvetbucks Phaethon</b> is een prachtige  zwartbonte hengst. <b>Phaethon</b> is AMHA, AMHR, NMPRS,BMP, EUSAM en DNA getest, Parentage Qualified.<br> " +
                        "<strong>Phaethon</strong> is een  bijzonder intelligent!\t\t\t\t\t\t\t\t  <br>" +
                        " Zijn moeders vader is <em>World Champion</em> <strong>Lucky Four After Dark Spotacular</strong>, een zoon van " +
                        "<strong>Martins Boozers After Dark </strong>die eveneens een <em>World Champion</em> is. Haar moeder" +
                        " <strong>Lucky Four Black Velvet Kalico Kat</strong> is een dochter van <strong>Little Kings Black Velvet</strong>.<br>" +
                        " </p>" +
                        " <p>En een klap op de vuurpijl vult zijn vaders kant het helemaal aan!<br>" +
                        " Zijn vader, <strong>Libertymeres Velvet Buckeroo</strong>, een <em>Wereldkampioen</em>, zijn opa <strong>Little Kings Black Velvet</strong>, " +
                        "een <em>Wereldkampioen</em>;<strong>Boones Little Buckeroo</strong>, een <em>Wereldkampioen</em>; zijn oma, <strong>NFC Rowdys Love Note</strong>, " +
                        "een <em>Wereldkampioen</em>. " +
                        "</p> " +
                        "Resultaten van <strong>SSF Velvetbucks Phaethon</strong>: " +
                        "<ul style='margin-top:0;margin-bottom:0;'> " +
                        "<li>European Champion 2013 halter class</li> " +
                        "<li>European Grand Champion 2013 Multi colour class</li> " +
                        "<li>Multiple Champion</li> " +
                        "<li>Reserve GRAND CHAMPION, International Dutch open</li> " +
                        "</ul> " +
                        "<br> " +
                        "Ter dekking voor <ul style='margin-top:0;margin-bottom:0;'> " +
                        "<li>AMHA &amp; EUSAM: € 850</li> " +
                        "<li>NMPRS &amp; BMP: € 500</li> " +
                        "</ul>"
                }
            );
        }
    }
}
