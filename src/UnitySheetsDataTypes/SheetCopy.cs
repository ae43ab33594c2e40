/*
 * Holds a fixed table of localized text rows. Each row is a Copy built from a key followed by ten
 * translations, in the column order given by labels. The table starts as 88 empty slots and is
 * filled only when Init runs, so Init must be called before any lookup that reads a row's id or
 * uses the returned Copy. Rows can be reached four ways: by position through the int indexer, by
 * key through a linear scan in the string indexer and ContainsKey, through one named property per
 * row that hard-codes that row's position, or by iterating with the nested enumerator. All of
 * these read the same _rows field, so every access path sees the array that Init installs from
 * then on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace UnitySheetsDataTypes
{
	
	/// <summary>
	/// Implements only the non-generic IEnumerable, so foreach yields object, and a loop written as
	/// foreach (Copy c in sheet) relies on a cast for each element.
	/// </summary>
	public class SheetCopy : IEnumerable {
		/// <summary>
		/// A fixed timestamp set when the object is constructed. Nothing in this class reads or
		/// changes it, but as a public field any caller can overwrite it.
		/// </summary>
		public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);
    
		/// <summary>
		/// Column headers for a row: the first entry names the key column and the remaining ten
		/// name the translation columns. The constructor arguments in Init follow this same order,
		/// so the n-th argument of each Copy belongs under labels[n]. Adding or reordering a
		/// language means changing both this array and every row in Init.
		/// </summary>
		public string[] labels = new string[] { "id","en","es","cns","cnt","de","ru","pt","fr","ja","ko" };
		/// <summary>
		/// Starts as 88 null slots, the same count Init produces, so Length reports 88 even before
		/// Init. Until Init runs, the int indexer and every named property return null, and the
		/// string lookups throw NullReferenceException when they read id from the first null slot.
		/// </summary>
		private Copy[] _rows = new Copy[88];

		/// <summary>
		/// Does no setup; the rows stay null until Init is called separately.
		/// </summary>
		public SheetCopy() {
		}

		/// <summary>
		/// Replaces _rows with a freshly built array of 88 rows. Each call creates new Copy
		/// objects, so references obtained earlier, including the array returned by ToArray, keep
		/// pointing at the old rows. The position of each row here is what the named properties
		/// hard-code, so inserting, removing or reordering a row shifts every later index and must
		/// be mirrored in those getters. The keys here are all distinct, which the string lookups
		/// rely on because they return the first match.
		/// </summary>
		public void Init() {
			// Rows are grouped by key prefix only loosely. Positions 0–10 carry txt_email_ keys,
			// 11–59 txt_ui_ keys, 60–64 more txt_email_ keys, 65–74 txt_ui_ keys again, and 75–87
			// txt_mobile_ keys.
			_rows = new Copy[] {
				new Copy("txt_email_subject1", "Lunch Theft Crackdown", "Robo del Almuerzo", "打击午餐盗窃", "加強取締午餐小偷", "Nieder mit dem Jausendieb", "Жёсткие меры против воровства ланчей", "Repressão de Ladrão de Almoço", "Répression de vol de déjeuner.", "ランチ泥棒取締強化", "점심시간 절도 강력단속"),
				new Copy("txt_email_text1", "It’s come to our attention that there has been a recent spate of lunch thefts from the breakroom. In response, we have authorised OmniCorp Security officers to conduct thorough searches and taser any offenders. Consider this your first and final warning.", "Ha llamado nuestra atención que ha habido una reciente serie de robos de almuerzo de la sala de descanso. En respuesta, hemos autorizado a los oficiales de seguridad de OmniCorp a llevar a cabo búsquedas exhaustivas e inmovilizar a todos los infractores. Considere esta su primera y última advertencia.", "我们注意到休息室有大量午餐在最近被盗窃。 作为回应我们已经授权OmniCorp安全官员进行彻底地搜查并电击一切罪犯。 这是对你们的第一次也是最后一次警告。", "最近發生多起以休息室午餐為目標的竊盜行為。為了防範，我們給予了OmniCorp可以進行徹底搜索的權限。犯人將以電擊棒處置。這是最初，也是最後的警告。", "Wir sind darauf aufmerksam gemacht worden dass wiederholt mitgebrachte Speisen aus dem Pausenraum verschwinden. Deshalb haben wir alle Omnicorp Securities angewiesen, umfangreiche Untersuchungen zu durchführen und alle Missetäter zu tasern. Ihr wurdet gewarnt.", "В последнее время наблюдается увеличение случаев пропажи ланчей из комнаты отдыха. В качестве ответных мер офицеры безопасности проведут досмотры и допросы c применением электрошокера. Это первое и последнее предупреждение.", "Ficamos sabendo que recentemente tem acontecido roubo de almoços no refeitório. Em resposta, nós autorizamos os seguranças da OmniCorp a conduzirem uma busca e eletrocutarem qualquer infrator. Considere este o seu primeiro e último aviso.", "On nous a informé qu'il y a eu une série récente de vols de déjeuners.En réponse, nous avons autorisé les agents de sécurité d'OmniCorp à mener des recherches approfondies et à tuer les délinquants.Considérez ceci votre premier et dernier avertissement", "最近、休憩室のランチを狙った窃盗行為が多発してします。対抗して、オムニコープ警備に徹底的な捜索を行う権限を与えました。犯人はスタンガンで処理します。これは最初で最後の警告です。", "최근 휴게실에서 점심시간에 절도사건이\n 빈발하여 우려가 되고 있습니다. 이로 인해 우리는 옴니코프사의 경비요원들을 불러 철저한 수색을 하도록 허가하였으며 범법자들에겐 테이저 총도 쓸 것입니다! 처음이자 마지막 경고라고 생각하세요."),
				new Copy("txt_email_sender1", "OmniCorp Management", "Gerencia de OmniCorp", "OmniCorp公司经营团队", "OmniCorp公司經營團隊", "OmniCorp Management", "Руководство ОмниКорп", "Gerência da OmniCorp", "Responsables d'OmniCorp", "オムニコープ社経営陣", "옴니코프 경영진"),
				new Copy("txt_email_sender2", "OmniCorp Management", "Gerencia de OmniCorp", "OmniCorp公司经营团队", "OmniCorp公司經營團隊", "OmniCorp Management", "Руководство ОмниКорп", "Gerência da OmniCorp", "Responsables d'OmniCorp", "オムニコープ社経営陣", "옴니코프 경영진"),
				new Copy("txt_email_sender3", "OmniCorp Management", "Gerencia de OmniCorp", "OmniCorp公司经营团队", "OmniCorp公司經營團隊", "OmniCorp Management", "Руководство ОмниКорп", "Gerência da OmniCorp", "Responsables d'OmniCorp", "オムニコープ社経営陣", "옴니코프 경영진"),
				new Copy("txt_email_sender4", "OmniCorp Management", "Gerencia de OmniCorp", "OmniCorp公司经营团队", "OmniCorp公司經營團隊", "OmniCorp Management", "Руководство ОмниКорп", "Gerência da OmniCorp", "Responsables d'OmniCorp", "オムニコープ社経営陣", "옴니코프 경영진"),
				new Copy("txt_email_sender5", "OmniCorp Management", "Gerencia de OmniCorp", "OmniCorp公司经营团队", "OmniCorp公司經營團隊", "OmniCorp Management", "Руководство ОмниКорп", "Gerência da OmniCorp", "Responsables d'OmniCorp", "オムニコープ社経営陣", "옴니코프 경영진"),
				new Copy("txt_email_text2", "Hey guys, it’s your favourite day of the week tomorrow!!!! Please gather at 8.30am in front of Building C to sing the company anthem. As always, attendance is mandatory. Don’t forget to smile!", "¡Hola chicos, es tu día favorito de la semana de mañana!!!! Por favor reunirse a las 8.30 am frente al Edificio C para cantar el himno de la compañía. Como siempre, la asistencia es obligatoria. ¡No se olvide de sonreír!", "各位同仁，明天是各位最喜欢的日子。请在早上8点半，于C栋大楼前集合。我们将要歌唱社歌。与以往一样，出席是义务。別忘了保持笑容。", "各位同仁，明天是各位最喜歡的日子。請在早上8點半，於C棟大樓前集合。我們將要歌唱社歌。與以往一樣，出席是義務。請別忘了笑容。", "Liebe Leute, morgen steht wieder der schönste Tag der Woche an!!! Versammelt euch um halb 9 vor dem Gebäude C um gemeinsam die Firmenhymne zu singen. Wie immer ist die Teilnahme verpflichtend. Vergesst ja das Lächeln nicht!", "Ваш любимый день недели уже завтра! Пожалуйста, соберитесь в 8:30 у здания С, чтобы спеть гимн ОмниКорп. Как всегда, присутствие обязательно. Приносите улыбки!", "Ei pessoal, amanhã é o dia da semana favorito de vocês!!! Por favor se reúnam as 8:30 da manhã na frente do prédio C para cantar o hino da empresa. Como sempre, presença é obrigatória. Não esqueçam de sorrir.", "Hé les gars, c'est votre jour préféré de la semaine demain ! Veuillez vous réunir à 8h30 devant le bâtiment C pour chanter l'hymne de l'entreprise. Comme toujours, la présence est obligatoire. N'oubliez pas de sourire !", "みなさん、明日はみなさんが大好きな日です。朝8時半にCビルディングの前に集まってください。社歌を歌います。いつも通り、出席は義務です。笑顔も忘れずに。", "다들 잘들으세요. 내일은 일주일 중 최고의 날입니다.\n 사가를 불러야 하니까 모두 오전8시 반까지 C빌딩 앞에 모이세요. 항상 말씀드리지만 꼭 참석하고 미소 짓는거 잊지 마세요."),
				new Copy("txt_email_text3", "Hi everyone, we are ready for a second round of testing the Amplified Microwave Cannon. We’re pretty sure we’ve ironed out all the kinks from last time, so we shouldn’t see a repeat of the Palmerson incident (don't forget to send him a get well card, by the way). Let us know if you'd like to get involved!", "Hola a todos, estamos listos para una segunda ronda de pruebas del Cañón de Microondas Amplificado. Estamos bastante seguros de que hemos solucionado todos los fallos de la última vez, por lo que no debería ver una repetición del incidente de Palmerson (no te olvides de enviarle una tarjeta deseándole se mejore, por cierto). ¡Háganos saber si le gustaría participar!", "各位同仁，第二次的扩张微波炮实验的準备已经完成。由于上次的问题已经解决，因此不会再发生帕默森事件了。（顺便一提，请別忘了送帕默森问候卡）请有意参加者联系我。", "各位同仁，第二次的擴張微波砲實驗的準備已經完成。由於上次的問題已經解決，因此不會再發生帕默森事件了。（順便一提，請別忘了送帕默森問候卡）請有意參加者連絡我。", "Hallo allerseits, wir sind bereit zur zweiten Testrunde unserer verstärkten Mikrowellen-Kanone! Wir sind uns fast sicher dass alle Fehler behoben sind und es zu keiner Wiederholung des Palmers Zwischenfalles kommt (dem ihr übrigens immer noch Genesungswünsche schicken könnt). Wer will dabei sein?", "Мы готовы ко второму раунду тестирования усиленной микроволновой пушки. Мы уверены, что все ошибки с прошлого раза исправлены, поэтому не стоит опасаться повторения инцидента с Палмерсоном (не забудьте навестить Палмерсона в больнице!) И дайте нам знать, если хотите поучаствовать в эксперименте!", "Oi pessoal, estamos prontos para a segunda fase de testes do amplificado canhão de micro ondas. Estamos quase certos que corrigimos todos problemas da última vez, então não devemos ver o incidente do Palmerson se repetir (não esquecam de mandar um cartão de boas melhoras). Nos informe se ficar interessado.", "Bonjour tout le monde, nous sommes prêts pour un deuxième cycle de test du canon à micro-ondes amplifié. Nous sommes sûrs d'avoir corrigé tous les problemes de la dernière fois, alors l'incident de Palmerson ne devrait pas se répéter (n'oubliez pas de lui envoyer une carte de bon rétablissement, soit dit en passant). Faites-nous savoir si vous souhaitez participer !", "みなさん、二度目の拡張マイクロ波砲実験の準備ができました。前回の不具合は解消しましたので、パーマソン事件のようなことはもう起こりません。（ところで、パーマソンにお見舞いカードを送るのを忘れずに）参加したい人はご連絡を。", "여러분 안녕하세요. 우린 증폭 극초단파 대포를\n 시험할 두 번째 라운드가 준비되었습니다. 우린 지난번에 모든 문제를 해결해서 팔머슨 사건 같은 일이 없을 거라고 확신합니다.\n (그리고 그 분께 병문안 카드 보내는거 잊지 마세요)\n 그리고 관심 있으신 분은 꼭 연락주세요."),
				new Copy("txt_email_text4", "Attention Testing Technicians - please stop falling in love with your A.I. assistants. This week alone we have had to completely reformat five testing stations, as well as fire the offending employees. We don’t care if testing is a lonely job, don’t get too attached!", "Atención Técnicos de pruebas - por favor, deje de enamorarse de sus Asistentes de I.AI. Esta semana solo hemos tenido que reformatear completamente cinco estaciones de prueba, así como cancelar a los empleados que cometieron la falta. ¡No nos importa si la prueba es un trabajo solitario, no se apegue demasiado!", "各位测试技术员请注意，请別爱上AI助手。光是本周，不单单要开除违反规定的员工，还必须重建5个测试点。或许测试是孤独的工作，但也请別太沉迷了！", "各位實驗技術員，請別愛上AI助手。光是本週，不只要開除違反規定的社員，還必須重整5個實驗據點。或許實驗是孤獨的工作，但也請別太沉迷了！", "An alle Tester – hört auf, euch in eure KI Assistenten zu verlieben. Alleine diese Woche mussten wir fünf Stationen komplett formatieren und die betroffenen Mitarbeiter entsorgen. Auch wenn testen ein einsamer Job ist, lasst euch nicht zu emotional drauf ein!", "Вниманию технического персонала. Пожалуйста, прекратите влюбляться в ассистирующие вам искусственные интеллекты.Только на этой неделе мы были вынуждены отформатировать пять станций тестирования и уволить работников. Вы можете чувствовать себя одинокими, но давайте без сантиментов!", "Atenção Técnicos de Teste - por favor parem de se apaixonar pelas suas IAs assistentes. Essa semana tivemos que completamente reformatar cinco estações de teste, e demitir os funcionários envolvidos. Não estamos nem aí se testar é um trabalho muito solitário, não se apaixonem!", "Attention les techniciens d'essai - s'il vous plaît arrêtez de tomber amoureux de vos assistantes IA. Cette semaine, nous avons dû recomposer complètement cinq stations d'essai, ainsi que licencier les employés contrevenants. On s'en fout si les tests sont un travail solitaire, ne vous attachez pas trop !", "実験技師のみなさん、AIアシスタントに恋しないように。今週だけで、違反社員の解雇だけでなく、実験拠点5箇所の立て直しが必要となりました。実験は孤独な仕事かも知れませんが、ハマり過ぎないように！", "시험 기사님들 주목해 주세요. 기사님들의 AI 조수들을 너무 좋아하지 마세요. 이번 주에는 저희가 시험장 5곳을 새로 포맷해야 했구요 문제가 있는 사원들도 해고했습니다. 시험하는 일이 외로워도 개의치 않습니다. 너무 애착을 갖지 마세요!"),
				new Copy("txt_email_text5", "Attention all employees - this is an official reminder that the annual OmniCorp employee picnic is next Wednesday, held in underground carpark 88J. Attendance is mandatory. Please bring a dish to share.", "Atención a todos los empleados - este es un recordatorio oficial de que el picnic anual de empleados de OmniCorp es el próximo miércoles, en el aparcamiento subterráneo 88J. Asistencia obligatoria. Por favor traiga un plato para compartir", "所有员工请注意，OmniCorp正式通知我们将在下周三的年会集体聚餐，地点为地下停车场88J。出席是义务。请自带一道菜合用。", "各位同仁，每年一次由OmniCorp員工舉辦的餐會，將在下周三舉行，請別忘記。會場是地下停車場88J號。出席是義務。請每位員工帶一道料理來。", "An alle Mitarbeiter – wir erinnern an das jährliche Omnicorp Mitarbeiterpicknick am kommenden Mittwoch. Dieses mal picknicken wir in der Parkgarage 88J, Die Teilnahme ist verpflichtend. Jeder muss eine Speise zum Teilen mitnehmen!", "Вниманию всех сотрудников. Напоминаем, что ежегодный корпоративный пикник состоится в следующую среду в подземном парковочном уровне 88ж. Присутствие обязательно. Пожалуйста, приносите еду с собой.", "Atenção todos funcionários - este é um aviso oficial de que o piquenique anual de funcionários da OmniCorp é na próxima Quarta e será realizado na garagem subterrânea 88J. Presença é obrigatória. Por favor tragam uma comida para compartilhar.", "Attention tous les employés - c'est pour vous rappeler officiellement que le pique-nique annuel d'OmniCorp aura lieu le mercredi prochain, dans le parking souterrain 88J. La présence est obligatoire. Amener un plat à partager.", "従業員のみなさん、年に一度のオムニコープ社員によるピクニックが、来週水曜日に行われますのでお忘れなく。会場は、地下駐車場88Jです。参加は義務です。ひとり一皿、料理を持ってきてください。", "모든 직원들 주목해 주세요. 다음주 수요일에\n 옴니코프사 연례 직원 피크닉행사가 있음을 정식으로 알립니다. 행사는 지하 주차장 88J에서 거행되며 꼭 참석하셔야 합니다. 나눠 먹을 요리도 하나씩 가져 오세요."),
				new Copy("txt_ui_mode", "MODE SELECT", "MODO SELECCIONAR", "选择游戏模式", "選擇模式", "MODUS AUSWAHL", "ВЫБОР РЕЖИМА", "SELECIONE O MODO", "SÉLECTION DE MODE", "モード選択", "모드 선택"),
				new Copy("txt_ui_start", "PRESSXTO START", "PRESIONEXPARA INICIAR", "按X键开始", "點選X按鈕開始", "DRÜCKEXZUM START", "ЧТОБЫ НАЧАТЬ,НАЖМИТЕX", "PRESSIONEXPARA COMEÇAR", "APPUYERXPOUR COMMENCER", "Xボタンを押してスタート", "시작을 위해X단추를 누르세요."),
				new Copy("txt_ui_story", "STORY", "HISTORIA", "剧情模式", "故事", "STORY", "ИСТОРИЯ", "HISTÓRIA", "HISTOIRE", "ストーリー", "스토리"),
				new Copy("txt_ui_party", "PARTY", "FIESTA", "派对模式", "派對", "PARTY", "МУЛЬТИПЛЕЕР", "FESTA", "PARTIE", "パーティー", "조직"),
				new Copy("txt_ui_vault", "VAULT", "HABITACIÓN OCULTA", "宝库", "金庫", "VAULT", "ХРАНИЛИЩЕ", "COFRE", "VAULT", "金庫室", "저장"),
				new Copy("txt_ui_select", "SELECT", "SELECCIONAR", "选择", "選擇", "AUSWAHL", "ВЫБРАТЬ", "SELECIONE", "SÉLECTION", "選択する", "선택"),
				new Copy("txt_ui_back", "BACK", "ATRAS", "返回", "返回", "ZURÜCK", "НАЗАД", "RETORNAR", "RETOUR", "戻る", "뒤로"),
				new Copy("txt_ui_pair", "PAIR CONTROLLERS", "CONTROLADORES DE PARES", "匹配控制器", "控制器的配對", "CONTROLLER PAIREN", "КОНТРОЛЛЕРЫ", "SINCRONIZE OS CONTROLES", "PAIRE DE COMMANDES", "コントローラーを登録する", "2인컨트롤러"),
				new Copy("txt_ui_settings", "SETTINGS", "AJUSTES", "设置", "設定", "EINSTELLUNGEN", "НАСТРОЙКИ", "CONFIGURAÇÕES", "PARAMÊTRES", "設定", "설정"),
				new Copy("txt_ui_locked", "LOCKED", "CERRADO", "已锁定", "鎖定中", "GESPERRT", "ЗАБЛОКИРОВАНО", "BLOQUEADO", "FERMÉ", "ロック中", "잠금"),
				new Copy("txt_ui_complete", "COMPLETE STORY LEVELS", "NIVELES COMPLETOS DE HISTORIA", "剧情关卡", "故事等級", "SCHAFFE STORY LEVEL", "ПРОЙДИТЕ СЮЖЕТНЫЕ УРОВНИ", "TERMINE OS NÍVEIS DA HISTÓRIA", "NIVEAUX D'HISTOIRES COMPLÈTES", "ストーリーレベル", "전체 스토리 레벨"),
				new Copy("txt_ui_2p", "2 PLAYER EXPERIMENTS", "EXPERIMENTOS 2 JUAGADORES", "双玩家实验", "雙玩家實驗", "2 SPIELER EXPERIMENT", "ЭКСПЕРИМЕНТЫ ДЛЯ 2Х ИГРОКОВ", "EXPERIMENTOS PARA 2 JOGADORES", "EXPÉRIENCES DE 2 JOUEURS", "2プレーヤー実験", "2인용실험"),
				new Copy("txt_ui_loading", "LOADING", "CARGANDO", "读取中", "讀取中", "LADE", "ЗАГРУЖАЕТСЯ", "CARREGANDO", "CHARGEMENT", "ロード中", "로딩"),
				new Copy("txt_ui_musicvol", "MUSIC VOLUME", "VOLUMEN DE LA MUSICA", "音乐音量", "音樂音量", "MUSIK LAUTSTÄRKE", "ГРОМКОСТЬ МУЗЫКИ", "VOLUME DA MÚSICA", "VOLUME MUSIQUE", "ミュージック音量", "음악 볼륨"),
				new Copy("txt_ui_sxfvol", "SFX VOLUME", "VOLUMEN SFX", "音效音量", "效果音音量", "EFFEKTE LAUTSTÄRKE", "ГРОМКОСТЬ ЭФФЕКТОВ", "VOLUME DO SFX", "VOLUME SFX", "効果音音量", "SFX볼륨"),
				new Copy("txt_ui_diavol", "DIALOGUE VOLUME", "VOLUMEN DE DIALOGO", "对话音量", "對話音量", "DIALOG LAUTSTÄRKE", "ГРОМКОСТЬ ДИАЛОГОВ", "VOLUME DO DIÁLOGO", "VOLUME DIALOGUE", "会話音量", "대화 볼륨"),
				new Copy("txt_ui_vib", "VIBRATION", "VIBRACION", "震动", "震動", "VIBRATION", "ВИБРАЦИЯ", "VIBRAÇÃO", "VIBRATION", "バイブレーション", "진동"),
				new Copy("txt_ui_credits", "CREDITS", "CREDITOS", "制作人员", "工作人員名單", "CREDITS", "ТИТРЫ", "CRÉDITOS", "CRÉDITS", "クレジット", "크레디트"),
				new Copy("txt_ui_on", "ON", "ENCENDIDO", "开启", "開啟", "EIN", "ВКЛ", "LIGADO", "ON", "オン", "온"),
				new Copy("txt_ui_off", "OFF", "APAGADO", "关闭", "關閉", "AUS", "ВЫКЛ", "DESLIGADO", "OFF", "オフ", "오프"),
				new Copy("txt_ui_4p", "4 PLAYER EXPERIMENTS", "EXPERIMENTOS 4 JUAGADORES", "四玩家实验", "4玩家實驗", "4 SPIELER EXPERIMENT", "ЭКСПЕРИМЕНТЫ ДЛЯ 4Х ИГРОКОВ", "EXPERIMENTOS PARA 4 JOGADORES", "EXPÉRIENCES DE 4 JOUEURS", "4プレーヤー実験", "4인컨트롤러"),
				new Copy("txt_ui_quit", "QUIT", "DEJAR", "退出", "退出", "BEENDEN", "ВЫХОД", "SAIR", "QUITTER", "終了する", "종료"),
				new Copy("txt_ui_defaults", "RESTORE DEFAULTS", "RESTAURAR LOS VALORES PREDETERMINADOS", "恢复默认值", "回到初期設定", "STANDARD EINSTELLUNGEN", "НАСТРОЙКИ ПО УМОЛЧАНИЮ", "RESTAURAR PADRÕES", "RÉINITIALISER", "初期設定に戻す", "디폴트 복원"),
				new Copy("txt_ui_subtitles", "SUBTITLES", "SUBTITULOS", "字幕", "字幕", "UNTERTITEL", "СУБТИТРЫ", "LEGENDAS", "LES SOUS-TITRES", "サブタイトル", "자막"),
				new Copy("txt_ui_selectLevel", "SELECT LEVEL", "SELECCIONA EL NIVEL", "选择关卡", "設定難易度", "LEVELAUSWAHL", "ВЫБРАТЬ УРОВЕНЬ", "SELECIONE O NÍVEL", "CHOISIR LE NIVEAU", "レベル設定", "레벨 선택"),
				new Copy("txt_ui_switchUsers", "SWITCH USERS", "USUARIOS DEL INTERRUPTOR", "切换用户", "切換使用者", "SWITCH USERS", "ПЕРЕКЛЮЧИТЬ ИГРОКОВ", "ALTERNAR USUÁRIOS", "UTILISATEURS DE COMMUTATEUR", "ユーザー切り替え", "사용자 전환"),
				new Copy("txt_ui_testResults", "TEST RESULTS", "RESULTADOS DE LA PRUEBA", "测试结果", "測試結果", "TESTERGEBNISSE", "РЕЗУЛЬТАТЫ ТЕСТА", "RESULTADOS DO TESTE", "RÉSULTATS DE TEST", "テスト結果", "시험 결과"),
				new Copy("txt_ui_testComplete", "TEST COMPLETE", "PRUEBA COMPLETA", "测试完成", "測試完成", "TEST KOMPLETT", "ТЕСТ ЗАВЕРШЕН", "TESTE COMPLETO", "TEST COMPLET", "テスト完了", "시험 완료"),
				new Copy("txt_ui_continue", "CONTINUE", "CONTINUAR", "继续", "繼續", "FORTFAHREN", "ПРОДОЛЖИТЬ", "CONTINUAR", "CONTINUER", "続ける", "계속"),
				new Copy("txt_ui_deaths", "DEATHS", "MUERTES", "死亡", "死亡", "TODE", "СМЕРТИ", "MORTES", "DES MORTS", "死亡", "사망자 수"),
				new Copy("txt_ui_testVerdict", "TEST VERDICT", "Prueba de veredicto", "测试评价", "評定測試", "TESTURTEIL", "ОЦЕНКА ТЕСТА", "VEREDITO DO TESTE", "Verdict Du Test", "テスト評決", "시험 평가"),
				new Copy("txt_ui_secretFound", "SECRET FOUND", "SECRETO ENCONTRADO", "发现秘密", "發現秘密", "SECRET GEFUNDEN", "СЕКРЕТНЫЙ ПРЕДМЕТ", "SEGREDO ENCONTRADO", "SECRET TROUVÉ", "シークレット発見", "비밀 발견"),
				new Copy("txt_ui_DISCOVERED", "DISCOVERED", "DESCUBIERTO", "已发现", "已發現", "ENTDECKT", "ОТКРЫТО", "DESCOBERTO", "DÉCOUVERT", "発見された", "발견"),
				new Copy("txt_ui_navigationalAdversityTest", "Navigational Adversity Test Initiated", "Prueba de Adversidad Navegativa Iniciada", "导航逆境测试启动", "開始導覽災害測試", "Test für Orientierungssinn gestartet", "Навигационный тест препятствий запущен", "Teste de Adversidade de Navegação Iniciado", "Test d'adversité de navigation lancé", "ナビゲーション災害テスト開始", "내비게이션 장애 시험 개시"),
				new Copy("txt_ui_systemReport", "SYSTEM REPORT", "Informe del sistema", "系统报告", "系統報告", "SYSTEMBERICHT", "СИСТЕМНЫЙ ОТЧЕТ", "RELATÓRIO DO SISTEMA", "RAPPORT DU SYSTÈME", "システムレポート", "시스템 보고"),
				new Copy("txt_ui_testTerminated", "TEST TERMINATED", "PRUEBA TERMINADA", "测试终止", "結束測試", "TEST ABGEBROCHEN", "ТЕСТ ПРЕКРАЩЕН", "TESTE ENCERRADO", "TEST TERMINÉ", "テスト終了", "시험 종료"),
				new Copy("txt_ui_vaultUnlocked", "VAULT CONTENT UNLOCKED", "CONTENIDO VAULT DESBLOQUEADO", "宝库内容已解锁", "VAULT解鎖", "VAULTINHALT FREIGESCHALTEN", "ХРАНИЛИЩЕ ОТКРЫТО", "CONTEÚDO DO COFRE DESBLOQUEADO", "CONTENU VAULT DÉBRANCHÉ", "VAULTアンロック", "보관물 잠금 해제"),
				new Copy("txt_ui_testSuspended", "TEST SUSPENDED", "PRUEBA SUSPENDIDA", "测试中止", "中止測試", "TEST AUFGESCHOBEN", "ТЕСТ ОТЛОЖЕН", "TESTE SUSPENSO", "TEST SUSPENDU", "テスト中止", "시험 중단"),
				new Copy("txt_ui_resume", "RESUME", "continuar", "恢复", "重啟", "FORTFAHREN", "ВОЗОБНОВИТЬ", "PROSSEGUIR", "reprendre", "再開", "재개"),
				new Copy("txt_ui_exit", "EXIT", "SALIDA", "离开", "EXIT", "AUSSTEIGEN", "ВЫХОД", "SAIR", "SORTIE", "EXIT", "퇴장"),
				new Copy("txt_ui_decal", "CHANGE BOT DECAL", "CAMBIAR BOT DECAL", "更改机器人花纹", "改變機器人花紋", "BOTBESCHICHTUNG ÄNDERN", "СМЕНИТЬ НАКЛЕЙКУ", "MODIFICAR ADESIVO DO ROBÔ", "CHANGER BOT DECAL", "デカール変更", "봇 데칼 교체"),
				new Copy("txt_ui_controllers", "CONTROLLERS REQUIRED", "CONTROLADORES REQUERIDOS", "需要控制器", "需要控制器", "CONTROLLERS BENÖTIGT", "ТРЕБУЮТСЯКОНТРОЛЛЕРЫ", "CONTROLES SÃO NECESSÁRIOS", "CONTROLEURS REQUIS", "コントローラーが必要です", "컨트롤러 필요"),
				new Copy("txt_ui_messageReceived", "MESSAGE RECEIVED", "MENSAJE RECIBIDO", "收到消息", "收到訊息", "NACHRICHT ERHALTEN", "ПОЛУЧЕНО СОБЩЕНИЕ", "MENSAGEM RECEBIDA", "MESSAGE REÇU", "受信メッセージ", "메시지 수신"),
				new Copy("txt_ui_2pWarning", "COMPLETE ALL STORY LEVELS", "COMPLETE TODOS LOS NIVELES DE HISTORIA", "需要完成剧情模式全关卡", "通過劇情模式全難度關卡", "SCHAFFE ALLE STORY LEVEL", "ЗАВЕРШИТЕ СЮЖЕТНЫЕ УРОВНИ", "COMPLETE TODOS NÍVEIS DO MODO HISTÓRIA", "COMPLETE TOUS LES NIVEAUX D'HISTOIRE", "ストーリー全難易度クリア", "모든 스토리 레벨 완료"),
				new Copy("txt_ui_4pWarning", "COMPLETE ALL PARTY LEVELS", "COMPLETE TODOS LOS NIVELES DE FIESTA", "需要完成派对模式全关卡", "通過派對模式全難度關卡", "SCHAFFE ALLE PARTY LEVEL", "ЗАВЕРШИТЕМУЛЬТИПЛЕЕР УРОВНИ", "COMPLETE TODOS NÍVEIS DO MODO FESTA", "COMPLETE TOUS LES NIVEAUX DES PARTIES", "パーティー全難易度クリア", "모든 파티 레벨 완료"),
				new Copy("txt_ui_systemOnline", "SYSTEM ONLINE", "SISTEMA ONLINE", "系统在线", "系統上線", "SYSTEM ONLINE", "СИСТЕМА ОНЛАЙН", "SISTEMA ONLINE", "SYSTEM ONLINE", "システムオンライン", "시스템 온라인"),
				new Copy("txt_ui_saving", "SAVING", "GUARDAR", "保存", "儲存中", "SPEICHERE", "СОХРАНЕНИЕ", "SALVANDO", "SAUVEGARDE", "保存中", "저장"),
				new Copy("txt_ui_language", "LANGUAGE", "IDIOMA", "语言", "語言", "SPRACHE", "ЯЗЫК", "IDIOMA", "LA LANGUE", "言語", "언어"),
				new Copy("txt_ui_graphics", "VIDEO AND GRAPHICS", "VIDEO Y GRÁFICOS", "图像与视觉效果", "影像與圖片", "VIDEO UND GRAFIK", "ВИДЕО И ГРАФИКА", "VÍDEO E GRÁFICOS", "VIDEO ET GRAPHIQUES", "映像とグラフィック", "비디오 그래픽"),
				new Copy("txt_email_subject2", "Karaoke Tuesday", "Karaoke Martes", "卡拉OK周二", "卡拉OK星期二", "Karaoke-Dienstag", "Караоке Вторник", "Terça do Karaoke", "Karaoké mardi", "カラオケ火曜日", "화요일 노래방"),
				new Copy("txt_email_subject3", "Enthusiastic Volunteers Needed", "Voluntarios entusiastas necesarios", "征求热心志愿者", "招募熱忱志願者", "Begeisterte Freiwillige gesucht", "Требуются увлеченные волонтеры", "Precisa-se de Voluntários Entusiasmados", "Des bénévoles enthousiastes ont besoin", "熱心なボランティア募集", "열정적인 자원 활동가 모집"),
				new Copy("txt_email_subject4", "Human/Computer Relations", "Relaciones humanas / informáticas", "人类/计算机关系", "人類/電腦關係", "Mensch-Maschinen Beziehungen", "Отношения между человеком и компьютером", "Relação entre Humano e Computador", "Relations humaines / informatiques", "人間/コンピューター 関係", "인간/컴퓨터 관계"),
				new Copy("txt_email_subject5", "Company Picnic", "Picnic de la empresa", "员工餐会", "員工聚餐", "Firmenpicknick", "Корпоративный пикник", "Piquenique da Empresa", "Pique-nique d'entreprise", "社員ピクニック", "회사 피크닉"),
				new Copy("txt_email_skip", "SKIP", "OMITIR", "略过", "略過", "ÜBERSPRINGEN", "ПРОПУСКАТЬ", "PULAR", "SAUTER", "スキップ", "버킷"),
				new Copy("txt_ui_twoP", "TWO PLAYER", "DOIS JOGADORES", "双人游戏", "雙人遊戲", "ZWEI SPIELER", "ДВА ИГРОКА", "DOIS JOGADORES", "DEUX JOUEURS", "2人プレイ", "2 플레이어"),
				new Copy("txt_ui_fourP", "FOUR PLAYER", "QUATRO JOGADORES", "四人游戏", "四人遊戲", "VIER SPIELER", "ЧЕТЫРЕ ИГРОКА", "QUATRO JOGADORES", "QUATRE JOUEURS", "4人プレイ", "4 플레이어"),
				new Copy("txt_ui_demo", "DEMO VERSION", "VERSÃO DEMO", "试玩版", "試玩版", "DEMO VERSION", "ДЕМО-ВЕРСИЯ", "VERSÃO DEMO", "VERSION DÉMO", "体験版", "체험판"),
				new Copy("txt_ui_playAgain", "PLAY AGAIN?", "JOGAR NOVAMENTE?", "是否再次游玩？", "請問是否再次遊玩？", "NOCHMAL SPIELEN?", "ЕЩЁ РАЗ?", "JOGAR DE NOVO?", "REJOUER?", "もう一度プレイしますか？", "재도전 하시겠습니까?"),
				new Copy("txt_ui_feature1_switch", "FULL GAME HAS 155 LEVELS!", "JOGO COMPLETO TEM 155 NÍVEIS!", "完整版共有155道关卡！", "完整版共有155道關卡！", "VOLLVERSION BIETET 155 LEVEL!", "В ПОЛНОЙ ВЕРСИИ ИГРЫ 155 УРОВНЕЙ!", "JOGO COMPLETO TEM 155 NÍVEIS!", "LA VERSION COMPLETE COMPREND 155 NIVEAUX!", "製品版では、なんと驚愕の155個のステージを用意！", "155개 스테이지가 풀 게임에 수록!"),
				new Copy("txt_ui_feature_switchLevels", "INC EXCLUSIVE NINTENDO SWITCH LEVELS", "INC EXCLUSIVO NINTENDO SWITCH NÍVEIS", "包含Nintendo Switch的特别关卡！", "包含Nintendo Switch的特別關卡！", "MIT EXCLUSIVEN NINTENDO SWITCH LEVELN!", "ЭКСКЛЮЗИВНЫЕ УРОВНИ ДЛЯ NINTENDO SWITCH", "INCLUI NÍVEIS EXCLUSIVOS DO NINTENDO SWITCH", "AVEC DES NIVEAUX EXCLUSIFS A LA NINTENDO SWITCH", "Nintendo Switch版だけのオリジナル要素も実装！", "닌텐도 스위치 독점 스테이지 포함!"),
				new Copy("txt_ui_feature3", "1, 2 & 4 PLAYER FUN!", "1, 2 & 4 PLAYER DIVERSÃO!", "享受单人、双人以及四人游玩的乐趣！", "享受單人、雙人以及四人遊玩的樂趣！", "SPASS MIT 1, 2 & 4 SPIELERN!", "ДЛЯ 1, 2 и 4 ИГРОКОВ!", "DIVERSÃO PARA 1, 2 E 4 JOGADORES!", "DU FUN A 1, 2 & 4 JOUEURS!", "1～4人の様々なプレイ人数で楽しめます！", "1, 2, 4플레이어 대응으로 재미있게!"),
				new Copy("txt_ui_feature4", "FULL STORY MODE - FULLY VOICED!", "MODO DE HISTÓRIA COMPLETA - TOTALMENTE VOICADO!", "完整剧情模式──全程语音演出！", "完整故事模式──全程語音演出！", "VOLLE SPRACHAUSGABE IM STORY MODE!", "ОЗВУЧЕННАЯ ПОЛНАЯ ВЕРСИЯ", "MODO HISTÓRIA - COM NARRAÇÃO", "MODE HISTOIRE COMPLET - AVEC DES VOIX ORIGINALES", "フルボイス演出のストーリーモード！", "풀 스토리 모드 - 풀 보이스 수록!"),
				new Copy("txt_ui_feature5", "SUBTITLES IN MULTIPLE LANGUAGES", "LEGENDAS EM VÁRIOS IDIOMAS", "内置多国语言字幕", "內建多國語言字幕", "UNTERTITEL IN VIELEN SPRACHEN!", "СУБТИТРЫ НА НЕСКОЛЬКИХ ЯЗЫКАХ", "LEGENDAS EM DIVERSOS IDIOMAS", "SOUS-TITRES DANS DE NOMBREUSES LANGUES", "複数の言語の字幕に対応", "다국어 자막 지원"),
				new Copy("txt_ui_feature1_steam", "FULL GAME HAS 146 LEVELS!", "JOGO COMPLETO TEM 146 NÍVEIS!", "完整版共有146道关卡！", "完整版共有146道關卡！", "VOLLVERSION BIETET 146 LEVEL!", "В ПОЛНОЙ ВЕРСИИ ИГРЫ 146 УРОВНЕЙ!", "JOGO COMPLETO TEM 146 NÍVEIS!", "LA VERSION COMPLÈTE COMPREND 146 NIVEAUX!", "完全なゲームは146のレベルを持っています！", "FULL 게임은 146 레벨이 있습니다!"),
				new Copy("txt_mobile_tapContinue", "TAP TO CONTINUE", "PULSA PARA CONTINUAR", "点击以继续", "點擊以繼續", "TAPPE UM FORTZUFAHREN", "НАЖМИТЕ, ЧТОБЫ ПРОДОЛЖИТЬ", "APERTE PARA CONTINUAR", "TAPER SUR L'ECRAN POUR CONTINUER", "タップして続ける", "계속 진행하려면 터치하세요"),
				new Copy("txt_mobile_support", "SUPPORT", "APOYO", "支持", "支援", "SUPPORT", "ПОДДЕРЖКА", "SUPORTE", "SOUTIEN", "サポート", "기술 지원"),
				new Copy("txt_mobile_version", "V:", "V:", "V:", "V:", "V:", "V:", "V:", "V:", "V:", "V:"),
				new Copy("txt_mobile_byCALVAVEX", "MADE IN AUSTRALIA BY CALVAVEX ©2036", "HECHO EN AUSTRALIA POR CALVAVEX", "由澳大利亚的SMG制造 ©2036", "由澳大利亞的SMG製造 ©2036", "MADE IN AUSTRALIA BY CALVAVEX ©2036", "MADE IN AUSTRALIA BY CALVAVEX ©2036", "FEITO NA AUSTRÁLIA POR CALVAVEX ©2036", "MADE IN AUSTRALIA BY CALVAVEX ©2036", "MADE IN AUSTRALIA BY CALVAVEX ©2036", "MADE IN AUSTRALIA BY CALVAVEX ©2036"),
				new Copy("txt_mobile_otherGames", "OUR GAMES", "NUESTROS JUEGOS", "我们的游戏", "我們的遊戲", "UNSERE SPIELE", "НАШИ ИГРЫ", "NOSSOS JOGOS", "NOS JEUX", "他の（SMGの）ゲーム", "게임 목록 "),
				new Copy("txt_mobile_merch", "BUY AWESOME MERCHANDISE!", "¡COMPRAR MERCANCÍA IMPRESIONANTE!", "购买精品！", "購買精品！", "HOL DIR GENIALEN MERCHANDISE!", "КУПИТЬ ВНУШИТЕЛЬНЫЙ ТОВАР!", "COMPRE INCRÍVEIS MERCADORIAS!", "ACHETER IMPRESSIONNANT MARCHANDISE!", "製品を購入する", "끝내주는 상품들을 지르세요!"),
				new Copy("txt_mobile_low", "LOW", "BAJA", "低", "低", "NIEDRIG", "НИЗКИЙ", "BAIXA", "FAIBLE", "低画質", "저"),
				new Copy("txt_mobile_medium", "MEDIUM", "MEDIA", "中", "中", "MITTEL", "СРЕДНИЙ", "MÉDIA", "MOYEN", "中画質", "중"),
				new Copy("txt_mobile_high", "HIGH", "ALTA", "高", "高", "HOCH", "ВЫСОКАЯ", "ALTA", "HAUTE", "高画質", "고"),
				new Copy("txt_mobile_quality", "QUALITY", "CALIDAD", "画质", "畫質", "QUALITÄT", "КАЧЕСТВЕННЫЙ", "QUALIDADE", "QUALITÉ", "画質", "화질"),
				new Copy("txt_mobile_lowQualityMode", "LOW QUALITY MODE ENABLED", "MODO DE BAJA CALIDAD HABILITADO", "启动低画质模式", "啟動低畫質模式", "NIEDRIGE QUALITÄT AKTIVIERT", "РЕЖИМ НИЗКОГО КАЧЕСТВА ВКЛЮЧЕНО", "MODO QUALIDADE BAIXA ATIVADO", "MODE DE QUALITÉ FAIBLE ENABLED", "低画質モードにしました", "저화질 모드가 활성화되었습니다."),
				new Copy("txt_mobile_login", "LOG IN", "INICIAR SESIÓN", "略过", "略過", "EINLOGGEN", "АВТОРИЗОВАТЬСЯ", "ENTRAR", "S'IDENTIFIER", "ログイン", "로그인"),
				new Copy("txt_mobile_logout", "LOG OUT", "CERRAR SESIÓN", "略过", "略過", "AUSLOGGEN", "ВЫЙТИ", "SAIR", "CONNECTEZ - OUT", "ログアウト", "로그 아웃")				
			};
		}

		/// <summary>
		/// Each call returns a new enumerator positioned before the first row, so separate foreach
		/// loops over the same sheet do not disturb each other's position.
		/// </summary>
		public IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		/// <summary>
		/// Reports the size of whichever array is current, which is 88 both before and after Init.
		/// It therefore cannot be used to tell whether the rows have been filled.
		/// </summary>
		public int Length {
			get {
				return _rows.Length;
			}
		}

		/// <summary>
		/// Plain array access with no extra checks. Valid indexes are 0 to Length - 1, here 0..87.
		/// An index such as 88 or -1 throws IndexOutOfRangeException, and before Init any valid
		/// index returns null.
		/// </summary>
		public Copy this[int index] {
			get {
				return _rows[index];
			}
		}

		/// <summary>
		/// Scans from index 0 and returns the first row whose id equals the given key, or null when
		/// none matches, so callers must handle null. For example, "txt_ui_back" is found at index
		/// 17 after 18 comparisons. The cost grows with the row's position, while the named
		/// properties reach the same row without a scan. Before Init, the very first comparison
		/// reads id from a null slot and throws.
		/// </summary>
		public Copy this[string id] {
			get {
				for( int i = 0; i < _rows.Length; i++ ) {
					if( _rows[i].id == id ) {
						return _rows[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Runs the same scan as the string indexer but only reports whether a match exists. After
		/// Init it agrees with this[key] != null, because no row is null then. A caller that checks
		/// ContainsKey and then uses the indexer scans the table twice.
		/// </summary>
		public bool ContainsKey( string key ) {
			for( int i = 0; i < _rows.Length; i++ ) {
				if( _rows[i].id == key ) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the internal array itself rather than a copy, so writing an element through the
		/// result changes what every accessor sees. A later Init call swaps in a new array and
		/// leaves the returned one detached from the sheet.
		/// </summary>
		public Copy[] ToArray() {
			return _rows;
		}

		/// <summary>
		/// UnityEngine.Random.Range with int arguments excludes the upper bound, so the index falls
		/// in 0..Length-1, here 0..87, and every row can be picked, including the last. Before Init
		/// the result is null.
		/// </summary>
		public Copy Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

		/// <summary>
		/// Each named property returns the row at a fixed position in the array Init builds, and
		/// this one is position 0. The property name matches the row's key string, but nothing
		/// checks that, so the index must be kept in step with the row order in Init by hand.
		/// </summary>
		public Copy txt_email_subject1 {
			get {
				return _rows[0];
			}
		}

		/// <summary>
		/// Position 1, directly after the subject at 0. The first email's subject, text and sender
		/// are the only set stored together, at positions 0–2.
		/// </summary>
		public Copy txt_email_text1 {
			get {
				return _rows[1];
			}
		}

		/// <summary>
		/// Positions 2 through 6 hold five rows whose translations are identical in every column.
		/// They are still separate Copy objects with distinct keys, so each sender property returns
		/// its own instance.
		/// </summary>
		public Copy txt_email_sender1 {
			get {
				return _rows[2];
			}
		}

		public Copy txt_email_sender2 {
			get {
				return _rows[3];
			}
		}

		public Copy txt_email_sender3 {
			get {
				return _rows[4];
			}
		}

		public Copy txt_email_sender4 {
			get {
				return _rows[5];
			}
		}

		public Copy txt_email_sender5 {
			get {
				return _rows[6];
			}
		}

		/// <summary>
		/// An email's parts are not a fixed distance apart. For emails 2 to 5, the text sits at 5 +
		/// n, the sender at 1 + n and the subject at 58 + n. For email 3 that gives text 8, sender
		/// 4 and subject 61.
		/// </summary>
		public Copy txt_email_text2 {
			get {
				return _rows[7];
			}
		}

		public Copy txt_email_text3 {
			get {
				return _rows[8];
			}
		}

		public Copy txt_email_text4 {
			get {
				return _rows[9];
			}
		}

		public Copy txt_email_text5 {
			get {
				return _rows[10];
			}
		}

		/// <summary>
		/// The first txt_ui_ key, at position 11, immediately after the eleven txt_email_ rows at
		/// 0–10.
		/// </summary>
		public Copy txt_ui_mode {
			get {
				return _rows[11];
			}
		}

		public Copy txt_ui_start {
			get {
				return _rows[12];
			}
		}

		public Copy txt_ui_story {
			get {
				return _rows[13];
			}
		}

		public Copy txt_ui_party {
			get {
				return _rows[14];
			}
		}

		public Copy txt_ui_vault {
			get {
				return _rows[15];
			}
		}

		public Copy txt_ui_select {
			get {
				return _rows[16];
			}
		}

		public Copy txt_ui_back {
			get {
				return _rows[17];
			}
		}

		public Copy txt_ui_pair {
			get {
				return _rows[18];
			}
		}

		public Copy txt_ui_settings {
			get {
				return _rows[19];
			}
		}

		public Copy txt_ui_locked {
			get {
				return _rows[20];
			}
		}

		public Copy txt_ui_complete {
			get {
				return _rows[21];
			}
		}

		/// <summary>
		/// Paired by name with txt_ui_4p, but that row is at position 31, nine rows further on, so
		/// the two are not adjacent.
		/// </summary>
		public Copy txt_ui_2p {
			get {
				return _rows[22];
			}
		}

		public Copy txt_ui_loading {
			get {
				return _rows[23];
			}
		}

		public Copy txt_ui_musicvol {
			get {
				return _rows[24];
			}
		}

		/// <summary>
		/// The property keeps the key's spelling exactly, sxfvol, because string lookups compare
		/// against the key as written. Renaming this property alone would not change the key.
		/// </summary>
		public Copy txt_ui_sxfvol {
			get {
				return _rows[25];
			}
		}

		public Copy txt_ui_diavol {
			get {
				return _rows[26];
			}
		}

		public Copy txt_ui_vib {
			get {
				return _rows[27];
			}
		}

		public Copy txt_ui_credits {
			get {
				return _rows[28];
			}
		}

		/// <summary>
		/// The on and off rows sit next to each other at positions 29 and 30.
		/// </summary>
		public Copy txt_ui_on {
			get {
				return _rows[29];
			}
		}

		public Copy txt_ui_off {
			get {
				return _rows[30];
			}
		}

		public Copy txt_ui_4p {
			get {
				return _rows[31];
			}
		}

		public Copy txt_ui_quit {
			get {
				return _rows[32];
			}
		}

		public Copy txt_ui_defaults {
			get {
				return _rows[33];
			}
		}

		public Copy txt_ui_subtitles {
			get {
				return _rows[34];
			}
		}

		public Copy txt_ui_selectLevel {
			get {
				return _rows[35];
			}
		}

		public Copy txt_ui_switchUsers {
			get {
				return _rows[36];
			}
		}

		public Copy txt_ui_testResults {
			get {
				return _rows[37];
			}
		}

		public Copy txt_ui_testComplete {
			get {
				return _rows[38];
			}
		}

		public Copy txt_ui_continue {
			get {
				return _rows[39];
			}
		}

		public Copy txt_ui_deaths {
			get {
				return _rows[40];
			}
		}

		public Copy txt_ui_testVerdict {
			get {
				return _rows[41];
			}
		}

		public Copy txt_ui_secretFound {
			get {
				return _rows[42];
			}
		}

		/// <summary>
		/// The key is written with this upper-case part, and the string indexer compares with ==,
		/// so passing "txt_ui_discovered" would not find position 43.
		/// </summary>
		public Copy txt_ui_DISCOVERED {
			get {
				return _rows[43];
			}
		}

		public Copy txt_ui_navigationalAdversityTest {
			get {
				return _rows[44];
			}
		}

		public Copy txt_ui_systemReport {
			get {
				return _rows[45];
			}
		}

		public Copy txt_ui_testTerminated {
			get {
				return _rows[46];
			}
		}

		public Copy txt_ui_vaultUnlocked {
			get {
				return _rows[47];
			}
		}

		public Copy txt_ui_testSuspended {
			get {
				return _rows[48];
			}
		}

		public Copy txt_ui_resume {
			get {
				return _rows[49];
			}
		}

		public Copy txt_ui_exit {
			get {
				return _rows[50];
			}
		}

		public Copy txt_ui_decal {
			get {
				return _rows[51];
			}
		}

		public Copy txt_ui_controllers {
			get {
				return _rows[52];
			}
		}

		public Copy txt_ui_messageReceived {
			get {
				return _rows[53];
			}
		}

		/// <summary>
		/// Unlike txt_ui_2p and txt_ui_4p, the two warning rows are adjacent, at positions 54 and
		/// 55.
		/// </summary>
		public Copy txt_ui_2pWarning {
			get {
				return _rows[54];
			}
		}

		public Copy txt_ui_4pWarning {
			get {
				return _rows[55];
			}
		}

		public Copy txt_ui_systemOnline {
			get {
				return _rows[56];
			}
		}

		public Copy txt_ui_saving {
			get {
				return _rows[57];
			}
		}

		public Copy txt_ui_language {
			get {
				return _rows[58];
			}
		}

		public Copy txt_ui_graphics {
			get {
				return _rows[59];
			}
		}

		/// <summary>
		/// The remaining email subjects sit at 60–63, after the block of interface rows, so for
		/// email n from 2 to 5 the subject is at 58 + n.
		/// </summary>
		public Copy txt_email_subject2 {
			get {
				return _rows[60];
			}
		}

		public Copy txt_email_subject3 {
			get {
				return _rows[61];
			}
		}

		public Copy txt_email_subject4 {
			get {
				return _rows[62];
			}
		}

		public Copy txt_email_subject5 {
			get {
				return _rows[63];
			}
		}

		/// <summary>
		/// A txt_email_ key placed at 64 after the subjects, so keys with that prefix occupy both
		/// 0–10 and 60–64 rather than one run.
		/// </summary>
		public Copy txt_email_skip {
			get {
				return _rows[64];
			}
		}

		/// <summary>
		/// A separate row at 65, distinct from txt_ui_2p at 22, so the two properties return
		/// different Copy objects.
		/// </summary>
		public Copy txt_ui_twoP {
			get {
				return _rows[65];
			}
		}

		public Copy txt_ui_fourP {
			get {
				return _rows[66];
			}
		}

		public Copy txt_ui_demo {
			get {
				return _rows[67];
			}
		}

		public Copy txt_ui_playAgain {
			get {
				return _rows[68];
			}
		}

		/// <summary>
		/// Positions 69–74 carry keys whose numbering is not sequential: two of them carry the
		/// number 1, and one has no number. The digit in a key is therefore no guide to its
		/// position.
		/// </summary>
		public Copy txt_ui_feature1_switch {
			get {
				return _rows[69];
			}
		}

		public Copy txt_ui_feature_switchLevels {
			get {
				return _rows[70];
			}
		}

		public Copy txt_ui_feature3 {
			get {
				return _rows[71];
			}
		}

		public Copy txt_ui_feature4 {
			get {
				return _rows[72];
			}
		}

		public Copy txt_ui_feature5 {
			get {
				return _rows[73];
			}
		}

		/// <summary>
		/// The last row of that group, at 74. The next property starts the txt_mobile_ rows at 75.
		/// </summary>
		public Copy txt_ui_feature1_steam {
			get {
				return _rows[74];
			}
		}

		/// <summary>
		/// The first of thirteen txt_mobile_ rows, positions 75 through 87, which run to the end of
		/// the array.
		/// </summary>
		public Copy txt_mobile_tapContinue {
			get {
				return _rows[75];
			}
		}

		public Copy txt_mobile_support {
			get {
				return _rows[76];
			}
		}

		/// <summary>
		/// This row's ten translations are all the same text, so whichever language column a caller
		/// reads yields the same string.
		/// </summary>
		public Copy txt_mobile_version {
			get {
				return _rows[77];
			}
		}

		public Copy txt_mobile_byCALVAVEX {
			get {
				return _rows[78];
			}
		}

		public Copy txt_mobile_otherGames {
			get {
				return _rows[79];
			}
		}

		public Copy txt_mobile_merch {
			get {
				return _rows[80];
			}
		}

		/// <summary>
		/// Low, medium and high occupy consecutive positions 81, 82 and 83, followed by
		/// txt_mobile_quality at 84.
		/// </summary>
		public Copy txt_mobile_low {
			get {
				return _rows[81];
			}
		}

		public Copy txt_mobile_medium {
			get {
				return _rows[82];
			}
		}

		public Copy txt_mobile_high {
			get {
				return _rows[83];
			}
		}

		public Copy txt_mobile_quality {
			get {
				return _rows[84];
			}
		}

		public Copy txt_mobile_lowQualityMode {
			get {
				return _rows[85];
			}
		}

		public Copy txt_mobile_login {
			get {
				return _rows[86];
			}
		}

		/// <summary>
		/// The highest fixed index, 87, which equals Length - 1. A row appended at the end of Init
		/// would need a new property at 88 and would shift nothing else.
		/// </summary>
		public Copy txt_mobile_logout {
			get {
				return _rows[87];
			}
		}
		/// <summary>
		/// Walks the _rows array of the sheet it was created from; as a nested class it can read
		/// that private field directly. Because it rereads t._rows on every step, calling Init
		/// during iteration makes later steps read the new array.
		/// </summary>
		private class SheetEnumerator : IEnumerator {
			/// <summary>
			/// The sheet being walked, set once by the constructor.
			/// </summary>
			private SheetCopy t;
			/// <summary>
			/// Position of the current row. The value -1 means before the first row, which is where
			/// both construction and Reset leave it.
			/// </summary>
			int idx = -1;

			public SheetEnumerator( SheetCopy t ) {
				this.t = t;
			}

			/// <summary>
			/// Advances only while a next row exists. With 88 rows, the first call moves idx from
			/// -1 to 0 and the 88th moves it to 87. The 89th returns false and leaves idx at 87, so
			/// Current keeps returning the last row after the end is reached.
			/// </summary>
			public bool MoveNext() {
				if (idx < t._rows.Length - 1) {
					idx++;
					return true;
				}
				return false;
			}

			/// <summary>
			/// Setting idx back to -1 lets the same enumerator walk the rows again from the start.
			/// </summary>
			public void Reset() {
				idx = -1;
			}

			/// <summary>
			/// Has no guard on idx, so reading Current before the first MoveNext indexes -1 and
			/// throws IndexOutOfRangeException.
			/// </summary>
			public object Current {
				get {
					return t._rows[idx];
				}
			}
		}

	} // SheetCopy sheet
} // UnitySheetsDataTypes
