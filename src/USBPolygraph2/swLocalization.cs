using System;
using System.Linq;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// One instance is tied to the single Form1 passed to the constructor. Every array is an
    /// instance field, so each instance builds its own copies, and readonly only stops the array
    /// reference from being reassigned, not its elements from being changed.
    /// </summary>
    public class swLocalization
    {

        /// <summary>
        /// Windows line-break pair that ends each line inside the long instruction strings. Because
        /// CR is const, expressions such as "text" + CR are constant expressions that fold into one
        /// literal at compile time.
        /// </summary>
        public const string CR = "\r\n";

        /// <summary>
        /// The numeric values are the indexes into each language-indexed array, so this member
        /// order must match the entry order of those arrays. Adding a language means adding a value
        /// here and an entry at the same position in every such array.
        /// </summary>
        public enum Language
        {
            ENGLISH = 0, 
            FRENCH = 1,
            GERMAN = 2, 
            SPANISH = 3, 
            ITALIAN = 4, 
        }

        /// <summary>
        /// Defaults to ENGLISH (0), the enum's zero value, until setLanguage runs. Assigning the
        /// public field directly changes later lookups but leaves text already on screen as it was.
        /// A value outside 0..4 makes any array lookup throw IndexOutOfRangeException.
        /// </summary>
        public Language mLanguage;
        /// <summary>
        /// setUI dereferences this field directly for the label setters and MdiChildren, so the
        /// constructor must receive a real form.
        /// </summary>
        Form1 mForm;

        /// <summary>
        /// Update prompt, one sentence per language. For example, GERMAN (2) selects the third
        /// element. NewTitle_Array holds a matching short caption at the same indexes.
        /// </summary>
        public readonly String[] NewSoft_Array = new string[]
        {
            "New Software is available. Go to website to download?",
            "Un nouveau logiciel est disponible. Accéder au site web à télécharger?",
            "Neue Software ist verfügbar. Zur Webseite zum Download?", 
            "Nuevo software está disponible. Ir a la página web para descargar?",
            "Nuovo software è disponibile. Vai al sito per scaricare?"
        };
        /// <summary>
        /// Short captions at the same language indexes as NewSoft_Array: index 0 is English and
        /// index 4 is Italian.
        /// </summary>
        public readonly String[] NewTitle_Array = new string[]
        {
            "New Software",
            "Nouveaux logiciels",
            "Neue Software", 
            "Nuevo software",
            "Nuovo software"
        };

        /// <summary>
        /// A sentence fragment with no closing punctuation and no trailing space, so any text
        /// appended to it must supply its own spacing and question mark. The French entry is two
        /// literals joined at compile time into one element, so the array still has five entries.
        /// </summary>
        public readonly String[] Do_People_Array = new string[]
        {
            "Do people sometimes call you",
            "Est-ce que les gens vous appellent " +
            "parfois",
            "Haben die Leute manchmal nennen Sie", 
            "¿A veces la gente te llama",
            "Le persone a volte si chiamano"
        };
        
        /// <summary>
        /// Also a fragment with no trailing space. SPANISH (3) yields "Eres un".
        /// </summary>
        public readonly String[] AreYouA_Array = new string[]
        {
            "Are you a",
            "Es-tu un",
            "Sind Sie ein", 
            "Eres un",
            "Sei un"
        };
        /// <summary>
        /// One complete prompt per language at the Language indexes. Unlike the fragments above,
        /// each entry stands on its own.
        /// </summary>
        public readonly String[] CalcBaselines_Array = new string[]
        {
            "Click OK to Calculate Baselines",
            "Cliquez sur OK pour calculer les lignes de base",
            "Klicken Sie auf OK, um Baselines zu berechnen", 
            "Haga clic en Aceptar para calcular las líneas de base",
            "Clicca Ok per calcolare linee di base"
        };

        /// <summary>
        /// Rectangular [language, question] table. A rectangular initializer forces every row to
        /// the same length, so each language has exactly six questions, and a new question must be
        /// added at the same position in all five rows. Positions line up across languages: item 3
        /// in every row is the weekday question. For example,
        /// Irrelevant_Questions_Array[(int)Language.FRENCH, 3] is the French weekday question.
        /// </summary>
        public readonly String[,] Irrelevant_Questions_Array = new string[,]
        {
            {
            "Have you ever used illegal drugs?",
            "Have you ever driven after drinking alcohol?",
            "Have you ever done anything for which you " +
            "could be blackmailed?",
            "Is today Wednesday?",
            "Have you ever fantasized about murder?",
            "Have you ever caused the death of an animal?"
            },
            {

            "Avez-vous déjà utilisé des drogues " +
            "illégales?",
            "Avez-vous déjà conduit après avoir bu " +
            "de l'alcool?",
            "Avez-vous déjà fait quelque chose " +
            "pour lequel vous pourriez être " +
            "chantage?",
            "Est-ce aujourd'hui mercredi?",
            "Avez-vous déjà fantasmé sur le " +
            "meurtre?",
            "Avez-vous déjà causé la mort d'un " +
            "animal?"
            },
            {
            "Haben Sie schon einmal illegale Drogen " +
            "verwendet?",
            "Haben Sie jemals nach Alkohol getrunken?",
            "Haben Sie jemals etwas getan, für das Sie " +
            "erpresst werden könnten?",
            "Ist heute Mittwoch?",
            "Haben Sie jemals über Mord phantasiert?",
            "Haben Sie schon einmal den Tod eines " +
            "Tieres verursacht?"
            },
            {
            "¿Alguna vez ha utilizado drogas ilegales?",
            "¿Alguna vez has conducido después de beber " +
            "alcohol?",
            "¿Alguna vez has hecho algo por lo que pudieras " +
            "ser chantajeado?",
            "¿Es hoy miércoles?",
            "¿Alguna vez has fantaseado con el asesinato?",
            "¿Alguna vez ha causado la muerte de un " +
            "animal?"
            },
            {
            "Hai mai usato droghe illegali?",
            "Avete mai guidato dopo aver bevuto alcolici?",
            "Hai mai fatto qualcosa per cui si potrebbe " +
            "essere ricattato?",
            "È oggi Mercoledì?",
            "Hai mai fantasticato di omicidio?",
            "Avete mai causato la morte di un animale?"
            }
        };

        /// <summary>
        /// Rectangular [language, question] table with 17 questions per language, so GetLength(1)
        /// returns 17. The compiler rejects rows of unequal length, which keeps the five rows in
        /// step. Elements at the same second index translate one another; index 0 is the question
        /// about ever telling a lie in every row.
        /// </summary>
        public readonly String[,] BiasQuestions_Array = new string[,]
            {
            {
                "Have you ever told a lie?",
                "Have you ever lied about something serious?",
                "Have you ever lied to a loved one?",
                "Have you ever lied to avoid getting in " +
                    "trouble?",
                "Have you ever lied to a person of authority?",
                "Have you ever stolen anything?",
                "Have you ever stolen anything from work?",
                "Have you ever cheated in school?",
                "Have you ever been dishonest?",
                "Have you ever broken a law?",
                "Have you ever enjoyed the company of a man?",
                "Have you ever felt angry?",
                "Have you ever felt sad?",
                "Have you ever wished someone dead?",
                "Have you ever betrayed someone who trusted " +
                    "you?",
                "Have you ever done anything for which you are " +
                    "now ashamed?",
                "Should you be punished for anything you have " +
                    "done?"
            },
            {
                "Avez-vous déjà dit un mensonge?",
                "Avez-vous déjà menti sur quelque chose de " +
                    "sérieux?",
                "Avez-vous déjà menti à un être cher?",
                "Avez-vous déjà menti pour éviter d'avoir des " +
                    "ennuis?",
                "Avez-vous déjà menti à une personne d'autorité?",
                "As-tu déjà volé quelque chose?",
                "Avez-vous déjà volé quelque chose du travail?",
                "Avez-vous déjoué à l'école?",
                "Avez-vous déjà été malhonnête?",
                "Avez-vous déjà enfreint une loi?",
                "Avez-vous déjà aimé la compagnie d'un homme?",
                "Vous êtes-vous déjà senti en colère?",
                "Avez-vous déjà été triste?",
                "Avez-vous jamais souhaité quelqu'un mort?",
                "Avez-vous déjà trahi quelqu'un qui vous a fait " +
                    "confiance?",
                "Avez-vous déjà fait quelque chose pour lequel " +
                    "vous avez maintenant honte?",
                "Devriez-vous être puni pour tout ce que vous " +
                    "avez fait?"
            },
            {
                "Haben Sie jemals eine Lüge erzählt?",
                "Hast du jemals etwas Ernsthaftes gelogen?",
                "Hast du jemals einen geliebten Menschen " +
                    "angelogen?",
                "Hast du jemals gelogen, um Schwierigkeiten zu " +
                    "vermeiden?",
                "Haben Sie jemals eine Person der Autorität " +
                    "angelogen?",
                "Hast du jemals etwas gestohlen?",
                "Haben Sie jemals etwas von der Arbeit " +
                    "gestohlen?",
                "Haben Sie schon einmal in der Schule betrogen?",
                "Warst du jemals unehrlich?",
                "Haben Sie jemals ein Gesetz gebrochen?",
                "Haben Sie jemals die Gesellschaft eines Mannes " +
                    "genossen?",
                "Haben Sie sich jemals ärgerlich gefühlt?",
                "Hast du dich jemals traurig gefühlt?",
                "Haben Sie jemals gewünscht, jemanden tot?",
                "Haben Sie jemals jemanden verraten, der Ihnen " +
                    "vertraut?",
                "Hast du jemals etwas getan, für das du dich " +
                    "jetzt schämst?",
                "Sollten Sie für alles, was Sie getan haben " +
                    "bestraft werden?"
            },
            {
                "¿Alguna vez has dicho una mentira?",
                "¿Alguna vez has mentido acerca de algo serio?",
                "¿Alguna vez has mentido a un ser querido?",
                "¿Alguna vez ha mentido para evitar meterse en " +
                    "problemas?",
                "¿Alguna vez has mentido a una persona de " +
                    "autoridad?",
                "Alguna vez has robado algo?",
                "¿Ha robado alguna vez algo del trabajo?",
                "¿Alguna vez ha engañado en la escuela?",
                "¿Alguna vez has sido deshonesto?",
                "¿Alguna vez ha infringido una ley?",
                "¿Alguna vez has disfrutado de la compañía de " +
                    "un hombre?",
                "¿Alguna vez te has sentido enojado?",
                "¿Alguna vez te has sentido triste?",
                "¿Alguna vez has deseado que alguien muera?",
                "¿Alguna vez traicionaste a alguien que confiaba " +
                    "en ti?",
                "¿Alguna vez has hecho algo por lo que ahora " +
                    "estás avergonzado?",
                "¿Deberías ser castigado por cualquier cosa que " +
                    "hayas hecho?"
            },
            {
                "Hai mai detto una bugia?",
                "Hai mai mentito su qualcosa di serio?",
                "Hai mai mentito a una persona cara?",
                "Hai mai mentito per evitare di finire nei guai?",
                "Hai mai mentito ad una persona di autorità?",
                "Hai mai rubato qualcosa?",
                "Hai mai rubato qualcosa dal lavoro?",
                "Hai mai tradito a scuola?",
                "Sei mai stato disonesto?",
                "Hai mai infranto una legge?",
                "Avete mai goduto la compagnia di un uomo?",
                "Avete mai sentito arrabbiato?",
                "Avete mai sentito triste?",
                "Avete mai desiderato un morto?",
                "Avete mai tradito una persona che si fidava " +
                    "di te?",
                "Hai mai fatto niente per cui ora vi vergognate?",
                "Se vuoi essere punito per qualcosa che hai " +
                    "fatto?"
            }
        };

        /// <summary>
        /// Four instruction lines per language, indexed [language, line]. Each line is a separate
        /// element rather than a CR-joined block, so each line is fetched on its own. For example,
        /// [0, 3] is the English line asking for yes or no answers.
        /// </summary>
        public readonly String[,] Instructions_Array = new string[,]
        {
            {
                "Please remain perfectly still.",
                "This polyragph exam will detect lies.",
                "It is important to answer each question " +
                    "truthfully.",
                "Answer each question truthfully with a yes or " +
                    "no answer."
            },
            {
                "Veuillez rester parfaitement immobile.",
                "Cet examen polyragphique détectera les " + 
                    "mensonges.",
                "Il est important de répondre à chaque " +
                    "question avec sincérité.",
                "Répondez à chaque question avec sincérité avec " +
                    "une réponse oui ou non."
            },
            {
                "Bitte bleiben Sie ruhig.",
                "Diese Polyragph-Prüfung wird Lügen erkennen.",
                "Es ist wichtig, jede Frage wahrheitsgemäß zu " +
                    "beantworten.", 
                "Beantworten Sie jede Frage wahrheitsgemäß mit " +
                    "einer Ja oder Nein-Antwort."
            },
            {
                "Por favor, permanezcan perfectamente quietos.",
                "Este examen de polyragph detectará mentiras.",
                "Es importante responder a cada pregunta con " +
                    "sinceridad.",
                "Responda a cada pregunta con sinceridad con " +
                "una respuesta afirmativa o negativa."
            },
            {
                "Si prega di rimanere perfettamente immobile.",
                "Questo esame polyragph in grado di rilevare " +
                "le bugie.",
                "E 'importante rispondere a ogni domanda con " +
                "sincerità.",
                "Rispondere a ogni domanda in modo veritiero " +
                    "con un sì o un no."
            }
        };

        /// <summary>
        /// Four messages per language, indexed [language, item]. Items 0 and 1 report detected
        /// irregularities and invite an explanation. Items 2 and 3 announce that the exam is
        /// complete and point to the review slider.
        /// </summary>
        public readonly String[,] Exam_Complete_Array = new string[,]
        {
            {
                "The machine has detected irregularites.",
                "Would you like to explain any of your " +
                    "answers?",
                "The exam is complete.",
                "Use Slider below to review exam."
            },
            {
                "La machine a détecté des irrégularités.",
                "Voulez-vous expliquer l'une de vos " +
                    "réponses?",
                "L'examen est terminé.",
                "Utilisez le curseur ci-dessous pour revoir l'examen."
            },
            {
                "Die Maschine hat Unregelmäßigkeiten " +
                "festgestellt.",
                "Möchten Sie Ihre Antworten auf explain'any?",
                "Die Prüfung ist voll.",
                "Verwenden Sie Slider unter Prüfung zu " +
                "überprüfen."
            },
            {
                "La máquina ha detectado irregularidades.",
                "¿Le gustaría explain'any de sus respuestas?",
                "El examen es completo.",
                "Utilice el control deslizante de abajo para " +
                    "la revisión del examen."
            },
            {
                "La macchina ha rilevato irregolarità.",
                "Volete explain'any delle vostre " + 
                    "risposte?",
                "L'esame è piena.",
                "Utilizzare cursore sotto di rivedere esame."
            }
        };

        /// <summary>
        /// Button caption per language at the Language indexes. FRENCH (1) yields "D'accord".
        /// </summary>
        public readonly String[] Ok_Array = new string[] 
        { 
            "OK", 
            "D'accord",
            "Okay", 
            "Bueno", 
            "Va bene" 
        };

        /// <summary>
        /// Status text for the phase that analyses control questions. Analyze_EQ_Array holds the
        /// text for the exam-question phase at the same indexes.
        /// </summary>
        public readonly String[] Analyze_CQ_Array = new string[]
        {
            "Analyzing Control Questions",
            "Analyse des questions de contrôle",
            "Kontrollfragen analysieren", 
            "Análisis de las preguntas de control",
            "Analizzando domande di controllo"
        };

        /// <summary>
        /// Companion status text to Analyze_CQ_Array, for the exam-question phase; both arrays
        /// share the language order.
        /// </summary>
        public readonly String[] Analyze_EQ_Array = new string[]
        {
            "Analyzing Exam Questions",
            "Analyse des questions de l'examen",
            "Analysieren von Prüfungsfragen", 
            "Análisis de las preguntas del examen", 
            "Analizzando domande della prova"
        };
       
        /// <summary>
        /// Single-word caption per language.
        /// </summary>
        public readonly String[] Read_Array = new string[]
        {
            "Read",
            "Lis",
            "Lesen",
            "Leer",
            "Leggere"
        };
        /// <summary>
        /// Label text per language for an observation of bad body language.
        /// </summary>
        public readonly String[] BadBody_Array = new string[]
        {
            "Bad Body Language Observed",
            "Mauvais langage corporel observé",
            "Schlechte Körper-Sprache beobachtet",
            "Lenguaje corporal malo observado",
            "Bad Body Language Osservato"
        };
        /// <summary>
        /// Label for the pulse channel. Together with SkinGalv_Array and Breath_Array, it names the
        /// same three channels that swPolyGraphData and swPolyGraphSensorRange store.
        /// </summary>
        public readonly String[] Pulse_Array = new string[]
        {
            "Pulse", 
            "Impulsion", 
            "Impuls", 
            "Legumbres",
            "Impulso"
        };
      
        /// <summary>
        /// Label for the skin channel that swPolyGraphData keeps in nSkin. Every entry except
        /// English is a single word.
        /// </summary>
        public readonly String[] SkinGalv_Array = new string[]
        {
            "Skin Galvanization",
            "Transpiration",
            "Schweiß", 
            "Sudor",
            "Sudore"
        };
        
        /// <summary>
        /// Label for the breath channel that swPolyGraphData keeps in nBreath.
        /// </summary>
        public readonly String[] Breath_Array = new string[]
        {
            "Breath Jitter", 
            "Souffle",
            "Atem",
            "Aliento",
            "Respiro"
        };

        /// <summary>
        /// One of three verdict labels, all in upper case. Lie_Array and Undetermined_Array hold
        /// the other two at the same language indexes.
        /// </summary>
        public readonly String[] Truthful_Array = new string[]
        {
            "TRUTHFUL",
            "VÉRIDIQUE",
            "WAHRHEIT", 
            "VERAZ",
            "TRUTHFUL"
        };

        /// <summary>
        /// Verdict label for a detected lie, at the same indexes as Truthful_Array.
        /// </summary>
        public readonly String[] Lie_Array = new string[]
        {
            "LIE",
            "MENSONGE",
            "LÜGE", 
            "MENTIRA",
            "MENZOGNA"
        };
        /// <summary>
        /// Third verdict label, for results that fall in neither of the other two outcomes.
        /// </summary>
        public readonly String[] Undetermined_Array = new string[]
        {
            "UNDETERMINED",
            "INDÉTERMINÉ",
            "UNBESTIMMT",
            "INDETERMINADO",
            "INDETERMINATO"
        };

        /// <summary>
        /// The Spanish and Italian entries differ only in the accent ("Sí" against "Sì"), so any
        /// ordinal string comparison against these values is accent-sensitive.
        /// </summary>
        public readonly String[] Yes_Array = new string[] 
        {
        
            "Yes", 
            "Oui",
            "Ja",
            "Sí", 
            "Sì"
        };
        /// <summary>
        /// Entries 0, 3 and 4 are the same string "No", so matching this text cannot tell English,
        /// Spanish and Italian apart.
        /// </summary>
        public readonly String[] No_Array = new string[] 
        { 
            "No",
            "Non", 
            "Nein", 
            "No",
            "No" 
        };
        /// <summary>
        /// English, French and German share the same word, so entries 0, 1 and 2 are equal strings;
        /// only the index, not the text, identifies the language.
        /// </summary>
        public readonly String[] Pause_Array = new string[] 
        {
            "Pause", 
            "Pause",
            "Pause",
            "Pausa",
            "Pausa"
        };
        /// <summary>
        /// Caption per language paired with Pause_Array at the same indexes.
        /// </summary>
        public readonly String[] Continue_Array = new string[] 
        {
            "Continue", 
            "Continuer",
            "Fortsetzen",
            "Continuar",
            "Continua"
        };
        /// <summary>
        /// Status line per language. Each entry ends in an ellipsis, and the French entry has a
        /// space before it.
        /// </summary>
        public readonly String[] Search_For_Array = new string[]
        {
            "Searching for USB Polygraph...",
            "Recherche pour USB Polygraph ...",
            "Suche nach USB Polygraph...", 
            "Búsqueda de polígrafo USB...",
            "Ricerca di poligrafo USB..."
        };
        /// <summary>
        /// Confirmation question per language. Each entry warns that starting a new exam stops the
        /// one in progress, and each is joined at compile time into one element.
        /// </summary>
        public readonly String[] New_Exam_Array = new string[]
        {
            "Do you want to start a new exam? It will abort " +
                "the current exam.",
            "Voulez-vous commencer un nouvel examen? Il " +
                "arrêtera l'examen en cours.",
            "Möchten Sie eine neue Prüfung starten? Es wird " +
                "die aktuelle Prüfung beenden.",
            "¿Quieres comenzar un nuevo examen? Detendrá el " +
                "examen actual.",
            "Vuoi iniziare un nuovo esame? Si fermerà " +
                "l'esame in corso."
        };

        /// <summary>
        /// Status message per language for a connected device. PolyGraph_Not_Connected_Array holds
        /// the opposite state at the same indexes.
        /// </summary>
        public readonly String[] PolyGraph_Connected_Array = new string[]
        {
            "USB Polygraph is connected.",
            "USB Polygraph est connecté.",
            "USB Polygraph ist angeschlossen.",
            "El polígrafo USB está conectado.",
            "Poligrafo USB è collegato."
        };

        /// <summary>
        /// Opposite of PolyGraph_Connected_Array. Both arrays use the same language order, so one
        /// index selects the matching pair.
        /// </summary>
        public readonly String[] PolyGraph_Not_Connected_Array = new string[]
        {
            "USB Polygraph is not connected.",
            "USB Polygraph n'est pas connecté.",
            "USB Polygraph ist nicht angeschlossen.",
            "El polígrafo USB no está conectado.",
            "Poligrafo USB non è collegato."
        };

        /// <summary>
        /// Short title per language. The long body text for this step is in Connect_Human_Array at
        /// the same index.
        /// </summary>
        public readonly String[] ConnectHumanTxt_Array = new string[]
        {
            "Connect Human",
            "Connecter les humains",
            "Mensch verbinden",
            "Conectar a los humanos",
            "Collegare umana"
        };

        /// <summary>
        /// Short title per language. The long body text for this step is in Exam_Prep_Array.
        /// </summary>
        public readonly String[] Exam_PrepTxt_Array = new string[]
        {
            "Exam Prep",
            "La préparation du test", 
            "Test-Vorbereitungen", 
            "Examen de preparación",
            "Preparazione di prova"
        };

        /// <summary>
        /// Short title per language. The long body text for this step is in Connect_USB_Array.
        /// </summary>
        public readonly String[] Connect_USBTxt_Array = new string[]
        {
            "Connect USB",
            "Fixer le câble USB",
            "Schließen Sie das USB-Kabel an", 
            "Conecte el cable USB",
            "Collegare il cavo USB"
        };

        /// <summary>
        /// Two-line body per language. Each line ends in CR, the last one included, so the string
        /// ends with a line break, and any text appended to it starts on a new line.
        /// </summary>
        public readonly String[] Connect_USB_Array = new string[]
        {
            "Plug in USB cable from the Polygraph into your " +
                "computer" + CR
            + "Waiting for USB cable to be attached." + CR, 
            
            "Branchez le câble USB du Polygraphe dans votre " +
            "ordinateur" + CR +
            "Attendre que le câble USB soit connecté." + CR, 
                        
            "Schließen Sie das USB-Kabel des Polygraphs an " +
            "den Computer an" + CR +
            "Warten, bis das USB-Kabel angeschlossen ist." 
            + CR, 
            
            "Conecte el cable USB del Polygraph a su " +
            "computadora" + CR +
            "Esperando la conexión del cable USB." + CR, 
            
            "Collegare il cavo USB dal poligrafo nel computer"
            + CR +
            "In attesa di cavo USB da allegare." + CR 
        };

        /// <summary>
        /// Preparation guidance per language, with each line ending in CR. English has nine lines,
        /// but the German entry splits one sentence over two lines and has ten, so line counts
        /// differ between languages. Code that splits on CR must not expect a fixed number of
        /// lines.
        /// </summary>
        public readonly String[] Exam_Prep_Array = new string[]
        {
            "Interview subject one on one in non-" +
                "distracting and neat surroundings." + CR
            + "Subject should face away from examiner and " +
                "computer screen." + CR
            + "Ask each question in the same tone and " +
                "inflexion" + CR
            +"Subject must agree to take exam by his or her " +
                "own free will or testing will not work." 
                + CR
            +"Subject must be convinced that you can detect " +
                "truth." + CR
            + "Tell subject when deception is detected." + CR
            + "Let subject explain why deception was " +
                "detected. Get confession." + CR
            + "Ask tough questions that will illicit " +
                "a physical response." + CR
            + "Pay attention to responses. Ask for more " +
                "detail on admissions." + CR, 

            "Interrogez-vous un à un dans un environnement " +
                "non distrayant et soigné." + CR
            + "Le sujet doit être à l'écart de l'examinateur " +
                "et de l'écran de l'ordinateur." + CR
            + "Posez chaque question dans le même ton et " +
                "l'inflexion" + CR
            + "Le sujet doit accepter de passer l'examen " +
                "par son propre gré ou le test ne fonctionnera" 
                + " pas." + CR
            + "Le sujet doit être convaincu que vous pouvez " +
                "détecter la vérité." + CR
            + "Dites au sujet quand la tromperie est détectée." 
                + CR
            + "Laissez le sujet expliquer pourquoi la " +
                "tromperie a été détectée. Obtenez la " +
                "confession." + CR
            + "Posez des questions difficiles qui vont nuire " +
                "à une réponse physique." + CR
            + "Faites attention aux réponses. Demandez plus " +
                "de détails sur les admissions." + CR, 
            
            "Interview Thema eins zu eins in nicht störende " +
            "und ordentliche Umgebung." + CR
            + "Der Betreffende sollte sich von Untersucher " +
            "und Computerbildschirm entfernen." + CR
            + "Stellen Sie jede Frage in der gleichen Ton und " +
            "Wende" + CR
            + "Der Betreff muss zustimmen, um die Prüfung durch " +
            "seinen eigenen freien Willen" + CR
            + "oder Prüfung wird nicht funktionieren zu nehmen." 
            + CR
            + "Das Subjekt muss überzeugt sein, dass Sie die " +
            "Wahrheit erkennen können." + CR
            + "Sag dem Betreff, wenn Täuschung erkannt wird." 
            + CR
            + "Lassen Sie Thema erklären, warum Täuschung " +
            "erkannt wurde. Beichte." + CR
            + "Stellen Sie harte Fragen, die eine körperliche " +
            "Reaktion verboten werden." + CR
            + "Achten Sie auf Antworten. Fragen Sie nach mehr " +
            "Details über Zulassungen." + CR, 
            
            "Entrevista tema uno a uno en no distracción y " +
            "ordenado entorno." + CR
            + "El sujeto debe estar lejos del examinador y de " +
            "la pantalla del ordenador." + CR
            + "Hacer cada pregunta en el mismo tono y la " +
            "inflexión" + CR
            + "El sujeto debe aceptar el examen por su propio " +
            "libre albedrío o la prueba no funcionará." + CR
            + "El sujeto debe estar convencido de que puede " +
            "detectar la verdad." + CR
            + "Dile al sujeto cuando se detecta el engaño." 
            + CR
            + "Deje que el sujeto explique por qué se detectó " +
            "el engaño. Obtener confesión." + CR
            + "Haga preguntas difíciles que ilícitas una " +
            "respuesta física." + CR
            + "Preste atención a las respuestas. Pida más " +
            "detalles sobre las admisiones." + CR, 
            
            "Intervista un soggetto su uno in un ambiente non" +
            "-distrazione e pulito." + CR
            + "Soggetto deve essere rivolto lontano da " +
            "esaminatore e schermo del computer." + CR
            + "Chiedete ad ogni domanda con lo stesso tono e " +
            "inflessione" + CR
            + "Il soggetto deve accettare di prendere esame " +
            "dal suo spontanea volontà o test non funzionerà." 
            + CR
            + "Il soggetto deve essere convinti che è possibile" 
            + " rilevare la verità." + CR
            + "Dillo soggetto quando viene rilevato " +
            "l'inganno." + CR
            + "Lasciate soggetto a spiegare perché è stata " +
            "rilevata l'inganno. Get confessione." + CR
            + "Porre domande difficili che illecito una " +
            "risposta fisica." + CR
            + "Prestare attenzione alle risposte. Chiedi per " +
            "maggiori dettagli sui ricoveri." + CR
        };
         
        /// <summary>
        /// Setup instructions per language. In English there are seven CR-terminated lines, and two
        /// sentences run across a line break. The text names the SPACE BAR pause and the 'Bad Body
        /// Language' button.
        /// </summary>
        public readonly String[] Connect_Human_Array = new string[]
        {
            "Attach breathing box around the abdomen of " +
            "subject with belt." + CR
            +"Pull spring plug fully out of box and tighten " +
            "belt." + CR
            + "Attach pulse meter to index finger of right " +
            "hand." + CR 
            + "Attach skin galvanization wraps to index " +
            "and second finger" + CR
            + "of left hand. You can Pause the exam by " +
            "pressing the SPACE BAR." + CR
            + "Click the 'Bad Body Language' button if you " +
            "notice" + CR
            +"leg movement, twitching, excessive blinking or " +
            "other tells." + CR, 
            
            "Fixer la boîte de respiration autour de " +
            "l'abdomen du sujet avec la ceinture." + CR
            + "Tirez le bouchon du ressort complètement " +
            "hors de la boîte et serrez la courroie." + CR
            + "Fixer le compteur d'impulsions à l'index de " +
            "la main droite." + CR 
            + "Fixer les enveloppes de galvanisation de la " +
            "peau à l'index et au deuxième doigt" + CR
            + "De la main gauche. Vous pouvez interrompre " +
            "l'examen en appuyant sur la BARRE D'ESPACE." + CR
            + "Cliquez sur le bouton 'Bad Body Language' " +
            "si vous remarquez" + CR
            + "Mouvement des jambes, crispation, clignotement " +
            "excessif ou autres raconte." + CR, 
            
            "Atemkoffer um den Unterleib des Patienten mit " +
            "Gürtel anbringen." + CR
            + "Ziehen Sie den Federstecker vollständig aus " +
            "dem Gehäuse und ziehen Sie den Riemen fest." + CR
            + "Pulsmesser an Zeigefinger der rechten Hand " +
            "anbringen." + CR 
            + "Befestigen Sie Galvanisierungshüllen der Haut " +
            "zum Index und zum zweiten Finger" + CR
            + "Der linken Hand. Sie können die Prüfung " +
            "pausieren, indem Sie die LEERTASTE drücken." 
            + CR
            + "Klicken Sie auf die Schaltfläche Bad Body " +
            "Language, wenn Sie bemerken" + CR
            + "Bein-Bewegung, Zucken, übermäßiges Blinken " +
            "oder andere erzählt." + CR, 
            
            "Conecte la caja de respiración alrededor del " +
            "abdomen del sujeto con la correa." + CR
            + "Tire del tapón del resorte completamente de " +
            "la caja y apriete la correa." + CR
            + "Conecte el medidor de pulso al dedo índice de " +
            "la mano derecha." + CR 
            + "Sujete las envolturas de galvanización de la " +
            "piel al índice y al segundo dedo" + CR
            + "De la mano izquierda. Puede detener el examen " +
            "presionando la BARRA ESPACIADORA." + CR
            + "Haga clic en el botón Bad Body Language " +
            "si nota" + CR
            + "Movimiento de la pierna, espasmos, excesivo " +
            "parpadeo u otro dice." + CR, 
            
            "Fissare scatola respirare intorno all'addome del " +
            "soggetto con cintura." + CR
            + "Estrarre la spina a molla completamente dalla " +
            "scatola e stringere la cinghia." + CR
            + "Fissare contatore ad impulsi al dito indice " +
            "della mano destra." + CR 
            + "Fissare avvolge galvanizzazione pelle per " +
            "indicizzare e secondo dito" + CR
            + "di mano sinistra. È possibile sospendere " +
            "l'esame premendo la barra spaziatrice." + CR
            + "Fare clic sul pulsante 'Bad linguaggio del " +
            "corpo' se si nota" + CR
            + "movimento delle gambe, spasmi, eccessiva " +
            "lampeggiante o altro dice." + CR 
        };

        public readonly String[] AllRights_Array = new string[]
        {
            "All Rights Reserved Worldwide",
            "Tous droits internationaux réservés", 
            "Alle Rechte vorbehalten", 
            "Todos los derechos reservados en todo el mundo", 
            "Tutti i diritti riservati in tutto il mondo" 
        };

        /// <summary>
        /// Heading per language asking for questions that take a yes or no answer. The trailing
        /// comma after the last element is allowed and adds no entry.
        /// </summary>
        public readonly String[] Questions_Intro_Array = new string[]
        {
            "Enter YES or NO questions relevant to the case:",
            "Saisissez OUI ou NON questions pertinentes à " +
            "l'affaire:",
            "Geben Sie JA oder KEINE für den Fall relevanten " +
            "Fragen ein:", 
            "Ingrese SI o NO preguntas relevantes para el caso:",
            "Inserire SI o NO domande pertinenti al caso:",
        };

        /// <summary>
        /// Unlike the language-indexed arrays, this holds five English sample questions, one per
        /// element. The last three end in an ellipsis, marking them as templates to complete.
        /// </summary>
        public readonly String[] USA_SampleQuestions_Array = new string[]
        {
            "Did you try to lie to me today?",
            "Have you told me the complete truth since we " +
            "have been talking?",
            "Were you present...?",
            "Did you cause...?",
            "Do you know who...?" 
        };
        /// <summary>
        /// Five French sample questions, one per element and not indexed by language. The order of
        /// topics matches USA_SampleQuestions_Array.
        /// </summary>
        public readonly String[] FRA_SampleQuestions_Array = new string[]
        {

            "Avez-vous essayé de me mentir aujourd'hui?",
            "Vous m'avez dit la vérité complète depuis que nous " +
            "parlons?",
            "Étiez-vous présent ...?",
            "Avez-vous causé ...?",
            "Savez-vous qui ...?"
        };
        /// <summary>
        /// Five German sample questions, one per element. The order of topics matches the English
        /// samples.
        /// </summary>
        public readonly String[] GER_SampleQuestions_Array = new string[]
        {
            "Hast du mich heute angelogen?",
            "Hast du mir die ganze Wahrheit gesagt, seit wir " +
            "gesprochen haben?",
            "Waren Sie anwesend ...?",
            "Haben Sie verursacht ...?",
            "Weißt du, wer...?"
        };
        /// <summary>
        /// Five Spanish sample questions. The first two are verbatim (@) literals, which changes
        /// nothing here because they contain no backslashes or doubled quotes.
        /// </summary>
        public readonly String[] SPAN_SampleQuestions_Array = new string[]
        {
            @",¿Trató de mentirme hoy?", 
            @",¿Me has dicho la verdad completa desde que hemos " +
            "hablado?", 
            ",Estuviste presente",
            ",¿Usted causó ...?",
            ",Sabes quien...?"
        };

        /// <summary>
        /// Five Italian sample questions, one per element. The order of topics matches the English
        /// samples.
        /// </summary>
        public readonly String[] ITA_SampleQuestions_Array = new string[]
        {
            "Hai provato a mentire a me oggi?",
            "Mi hai detto la verità completa dal momento che " +
            "abbiamo parlato?",
            "Eravate presenti ...?",
            "Hai causa ...?",
            "Sai chi...?"
        };
    
        /// <summary>
        /// Caption per language for adding an entry. MoveUp_Array, MoveDown_Array and Delete_Array
        /// hold the other list-editing captions.
        /// </summary>
        public readonly String[] Add_Array = new string[]
        {
            "Add",
            "Ajouter",
            "Hinzufügen",
            "Añadir",
            "Inserisci"
        };

        /// <summary>
        /// Plural noun per language. The French entry carries the article "Des".
        /// </summary>
        public readonly String[] Questions_Array = new string[]
        {
            "Questions",
            "Des questions",
            "Fragen", 
            "Preguntas",
            "Le domande" 
        };

        /// <summary>
        /// Caption per language for moving an entry up, paired with MoveDown_Array at the same
        /// indexes.
        /// </summary>
        public readonly String[] MoveUp_Array = new string[]
        {
            "Move Up",
            "Up",
            "Nach oben", 
            "Ascender",
            "Su" 
        };
        /// <summary>
        /// Counterpart of MoveUp_Array at the same language indexes.
        /// </summary>
        public readonly String[] MoveDown_Array = new string[]
        {
            "Move Down",
            "Descendre",
            "Unten", 
            "Abajo",
            "Giù" 
        };
        /// <summary>
        /// Caption per language for removing an entry.
        /// </summary>
        public readonly String[] Delete_Array = new string[]
        {
            "Delete",
            "Effacer",
            "Löschen", 
            "Borrar", 
            "Elimina"
        };
        /// <summary>
        /// Label per language ending in a colon, so any value placed after it needs its own
        /// spacing.
        /// </summary>
        public readonly String[] Suggested_Array = new string[]
        {
            "Suggested:",
            "Suggéré:",
            "Empfohlen:",
            "Sugirió:",
            "consigliato:"
        };
        /// <summary>
        /// Label per language ending in a colon. The trailing comma after the Italian entry adds no
        /// element.
        /// </summary>
        public readonly String[] ExamQuestions_Array = new string[]
        {
            "Exam Questions:",
            "Questions d'examen:",
            "Prüfungsfragen:", 
            "Preguntas del examen:",
            "Domande della prova:",
        };
        /// <summary>
        /// Section heading per language.
        /// </summary>
        public readonly String[] Case_Info_Array = new string[]
        {
            "Case Information",
            "Renseignements sur l'affaire",
            "Fall-Informationen", 
            "Información del caso", 
            "caso Informazioni"
        };
        /// <summary>
        /// Short example case text per language.
        /// </summary>
        public readonly String[] StolenMoney_Array = new string[]
        {
            "Stolen money",
            "Argent volé",
            "Gestohlenes Geld", 
            "Dinero robado",
            "Denaro Rubato"
        };
        /// <summary>
        /// Field label per language ending in a colon.
        /// </summary>
        public readonly String[] CaseName_Array = new string[]
        {
            "Case Name:",
            "Nom du cas:",
            "Fallbezeichnung:",
            "Nombre del caso:",
            "Caso Nome:"
        };
        /// <summary>
        /// Field label per language ending in a colon.
        /// </summary>
        public readonly String[] SubjectName_Array = new string[]
        {
            "Subject:",
            "Accusé:",
            "Angeklagte:",
            "Acusado:",
            "Accusato:"
        };
        
        /// <summary>
        /// Label per language, paired with Female_Array at the same indexes.
        /// </summary>
        public readonly String[] Male_Array = new string[]
        {
            "Male",
            "Mâle",
            "Männlich",
            "Masculino", 
            "Maschio"
        };

        /// <summary>
        /// Counterpart of Male_Array.
        /// </summary>
        public readonly String[] Female_Array = new string[]
        {
            "Female",
            "Femelle",
            "Weiblich", 
            "Hembra", 
            "Femmina"
        };
        
        /// <summary>
        /// Navigation caption per language.
        /// </summary>
        public readonly String[] Back_Array = new string[]
        {
            "Back",
            "Arrière",
            "Zurück",
            "Espalda",
            "Indietro"
        };

        /// <summary>
        /// Navigation caption per language, paired with Prev_Array.
        /// </summary>
        public readonly String[] Next_Array = new string[]
        {
            "Next", 
            "Prochain", 
            "Nächster", 
            "Siguiente",
            "Il prossimo"
        };
        /// <summary>
        /// Counterpart of Next_Array at the same language indexes.
        /// </summary>
        public readonly String[] Prev_Array = new string[]
        {
            "Prev", 
            "Précédent",
            "Bisherige",
            "Anterior",
            "Precedente" 
        };
        /// <summary>
        /// In WinForms text, '&amp;' marks the next character as the access key and is not
        /// displayed, so "E&amp;xit" shows as Exit with the x underlined. Only the English entry
        /// has an access key.
        /// </summary>
        public readonly String[] Exit_Array = new string[]
        {
            "E&xit",
            "Sortie", 
            "Ausgang",
            "Salida",
            "Uscita"
        };
        /// <summary>
        /// Entries 0, 1 and 4 carry an '&amp;' access-key marker; the German and Spanish entries
        /// have none.
        /// </summary>
        public readonly String[] File_Array = new string[]
        {
            "&File",
            "&Fichier",
            "Datei",
            "Archivo", 
            "&File"
        };
        /// <summary>
        /// Title word per language.
        /// </summary>
        public readonly String[] Polygraph_Array = new string[]
        {
            "Polygraph",
            "Polygraphe",
            "Lügendetektor",
            "Polígrafo",
            "Poligrafo"
        };

        /// <summary>
        /// Caption per language.
        /// </summary>
        public readonly String[] Exam_Wizard_Array = new string[]
        {
            "Exam Wizard",
            "Assistant d'examen",
            "Prüfungsassistent", 
            "Asistente de Examen",
            "Esame Wizard"
        };

        /// <summary>
        /// Caption per language.
        /// </summary>
        public readonly String[] Open_Interrogation_Array = new string[]
        {
            "Open Interrogation",
            "Interrogation ouverte",
            "Offene Vernehmung", 
            "Interrogatorio Abierto",
            "Aperto Interrogation"
        };

        /// <summary>
        /// Caption per language.
        /// </summary>
        public readonly String[] Help_Array = new string[]
        {
            "Help",
            "Aidez-moi", 
            "Hilfe",
            "Ayuda",
            "Aiuto"
        };

        /// <summary>
        /// Caption per language.
        /// </summary>
        public readonly String[] Online_Help_Array = new string[]
        {
            "Online Help",
            "Aide en ligne",
            "Onlinehilfe",
            "Ayuda en linea", 
            "Aiuto Online"
        };

        /// <summary>
        /// Caption per language.
        /// </summary>
        public readonly String[] About_Array = new string[]
        {
            "About",
            "Sur",
            "Über", 
            "Acerca de",
            "Di"
        };

        /// <summary>
        /// Only stores the form. No text is applied until setLanguage or setUI runs, and until then
        /// mLanguage stays ENGLISH.
        /// </summary>
        public swLocalization(Form1 f )
        {
            mForm = f;
        }

        /// <summary>
        /// The language is stored before the refresh because setUI reads mLanguage for every
        /// lookup. With the two lines reversed, the screen would be redrawn in the previous
        /// language.
        /// </summary>
        public void setLanguage(Language lang)
        {
            this.mLanguage = lang;
            setUI();
        }
        /// <summary>
        /// Pushes the current language to the main form first and then to its open MDI children; it
        /// can be called again at any time to reapply mLanguage.
        /// </summary>
        public void setUI()
        {
            DateTime now = DateTime.Now;

            // The line is '(C) ', a fixed start year, '-', the current year, the company text, and
            // then the translated phrase. For FRENCH the phrase is AllRights_Array[1].
            mForm.setLanguage_AllRights("(C) 2023-" + now.Year + " " +
                "Bramevex Inc. " + this.AllRights_Array[(int)mLanguage]);

            // Relabelling of the main form's own menu is left to Form1 itself.
            mForm.setLanguage_FileMenu();
            // MdiChildren returns the children open at this moment, so a window opened later is
            // not refreshed by this call.
            foreach (Form frm in mForm.MdiChildren)
            {
                // Each child is tested with 'as' against six form types in turn. The first match
                // gets setUILanguage, and continue skips the remaining tests. A child of any other
                // type is passed over unchanged.
                CaseInfo caseInfo = frm as CaseInfo;
                if (caseInfo != null)
                {
                    caseInfo.setUILanguage();
                    continue;
                }
                Questions questions = frm  as Questions;
                if (questions != null)
                {
                    questions.setUILanguage();
                    continue;
                }
                ConnectHuman connectHuman = frm as ConnectHuman;
                if (connectHuman != null)
                {
                    connectHuman.setUILanguage();
                    continue;
                }
                ExamPrep examPrep = frm as ExamPrep;
                if (examPrep != null)
                {
                    examPrep.setUILanguage();
                    continue;
                }
                ConnectUSB connectUSB = frm as ConnectUSB;
                if (connectUSB != null)
                {
                    connectUSB.setUILanguage();
                    continue;
                }
                // Last of the six type tests. A child that matches none of them reaches the end of
                // the loop body with no call made.
                PolygraphForm polygraphForm = frm as PolygraphForm;
                if (polygraphForm != null)
                {
                    polygraphForm.setUILanguage();
                    continue;
                }
            }
        }

    }
}
