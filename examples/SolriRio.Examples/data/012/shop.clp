; A small shop for the inference dialogs: a defined type, templates, deffacts, a global and rules.
; The engine is the product's demo build (its lists hold 25 items), so each construct stays short.
(deftype quantity "items" extends (type INTEGER) (range 0 1000))

(deftemplate item (slot name) (slot stock (default 0)))

(deftemplate order (slot item) (slot count (default 1)))

(deffacts pens (item (name pen) (stock 10)))

(deffacts books (item (name book) (stock 0)))

(defglobal ?*discount* = 10)

(defrule listed (item (name ?n)) => (printout t ?n " listed" crlf))

(defrule ordered (order (item ?i)) => (printout t ?i " ordered" crlf))
