; People and their ages, and a pet: a template, deffacts, a global, a function and rules with variables, tests and
; salience; the last rules call a function of each package. The engine is the product's demo
; build (its lists hold 25 items), so each construct stays within 21 tokens.
(deftemplate pet (slot name) (slot kind))
(deffacts pets (pet (name Rex) (kind dog)))
(deffacts people (person Ann) (person Bob) (person Cid))
(deffacts ages (age Ann 34) (age Bob 12) (age Cid 70))
(defglobal ?*limit* = 18)
(deffunction square (?x) (* ?x ?x))
(deffunction grown (?a) (>= ?a ?*limit*))
(deffunction young (?a) (< ?a ?*limit*))

(defrule greet (declare (salience 10)) (person ?n) => (printout t ?n crlf))
(defrule adult (age ?n ?a) (test (grown ?a)) => (assert (adult ?n)))
(defrule child (age ?n ?a) (test (young ?a)) => (assert (child ?n)))
(defrule grown (adult ?n) => (printout t ?n " is an adult" crlf))
(defrule young (child ?n) => (printout t ?n " is a child" crlf))
(defrule pets (pet (name ?n) (kind ?k)) => (printout t ?n " is a " ?k crlf))
(defrule squared (age Ann ?a) => (printout t "Ann's age squared " (square ?a) crlf))

(defrule go (declare (salience -20)) (Initial-Fact) => (assert (go)))
(defrule math (go) => (printout t "math " (sqrt 16) crlf))
(defrule string (go) => (printout t "string " (upcase "abc") crlf))
(defrule predicate (go) => (printout t "predicate " (evenp 4) crlf))
(defrule trigonometry (go) => (printout t "trigonometry " (cos 0) crlf))
(defrule business (go) => (printout t "business " (sln-depreciation 1000 100 9) crlf))
(defrule misc (go) => (printout t "misc " (is-defrule adult) crlf))
(defrule object (go) => (printout t "object " (get-class TUserFunction) crlf))
(defrule fuzzy (go) => (printout t "fuzzy " (get-fuzzy-threshold) crlf))
